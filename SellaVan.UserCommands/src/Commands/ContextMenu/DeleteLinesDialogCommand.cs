/*
 * Opens the delete-lines dialog through the context-menu action factory, passing the largest
 * number of lines that may be deleted.
 */
namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Actions.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class DeleteLinesDialogCommand : RegionLockedCommand, IDeleteLinesDialogCommand {
		public DeleteLinesDialogCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				// Adds the delete-lines validator after the base's document and lock validators,
				// when a validator factory exists.
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().DeleteLines());
			}
		}

		public void Execute(int maxDeleteLines) {
			FactoryLibrary.Factory<IContextMenuActionFactory>().DeleteLinesDialog(maxDeleteLines).Do();
		}

		protected override void Execute(object parameter) {
			// The command entry point asks the active document's line manager for the limit and
			// passes it on.
			int maxDeleteLines = Program.Instance.Documents.ActiveDocument.Managers.Lines.GetMaxLinesToDelete();
			this.Execute(maxDeleteLines);
		}
	}
}
