/*
 * Opens the insert-lines dialog by running the context menu factory's InsertLinesDialog action;
 * the parameter is ignored. The InsertLines validator is attached only when a validators factory
 * is registered.
 */
namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Actions.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class InsertLinesDialogCommand : RegionLockedCommand, IInsertLinesDialogCommand {
		public InsertLinesDialogCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().InsertLines());
			}
		}

		public void Execute() {
			FactoryLibrary.Factory<IContextMenuActionFactory>().InsertLinesDialog().Do();
		}

		protected override void Execute(object parameter) {
			this.Execute();
		}
	}
}
