/*
 * Shows the block lock view for a block region, which is either passed in or, in the untyped
 * Execute, the active region of the active document's canvas. The BlockLock validator is attached
 * only when a validators factory is registered.
 */
namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Actions.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Regions.Block;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class ShowBlockLockViewCommand : ActiveDocumentCommand, IShowBlockLockViewCommand {
		public ShowBlockLockViewCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().BlockLock());
			}
		}

		public void Execute(IBlockRegion region) {
			FactoryLibrary.Factory<IContextMenuActionFactory>().ShowBlockLockView(region).Do();
		}

		protected override void Execute(object parameter) {
			// When the active region is null or is not a block region, the cast gives null and
			// nothing happens.
			var activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
			var region = activeRegion as IBlockRegion;
			if (region != null) {
				this.Execute(region);
			}
		}
	}
}
