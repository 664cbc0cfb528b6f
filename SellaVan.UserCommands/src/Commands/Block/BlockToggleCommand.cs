namespace SellaVan.UserCommands.Commands.Block {
	using SellaVan.Common.Commands.Interfaces.Block;
	using SellaVan.Common.Regions.Block;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Block;
	using SellaVan.UserCommands.Infrastructure;

	internal class BlockToggleCommand : ActiveDocumentCommand, IBlockToggleCommand {
		public void Execute(IBlockRegion block) {
			var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
			// A locked block (a reference's block is locked) is collapsed or expanded only when it
			// allows expanding; else it stays as it is until it is unlocked with its password.
			if (canvas.RegionManager.IsLocked(block) && !block.AllowExpand) {
				return;
			}

			canvas.Document.History.Do(new BlockToggleAction(block));
		}

		protected override void Execute(object parameter) {
			// The header's button hands on its own block, also where a reference shows it.
			var block = parameter as IBlockRegion;
			if (block != null) {
				this.Execute(block);
			}
		}
	}
}
