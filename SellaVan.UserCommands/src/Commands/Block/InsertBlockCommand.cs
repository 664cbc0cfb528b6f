/*
 * Inserts a new block into the active canvas through the document history, and the parameterless
 * Execute is also what the base command calls while its status is enabled.
 */
namespace SellaVan.UserCommands.Commands.Block {
	using SellaVan.Common.Commands.Interfaces.Block;
	using SellaVan.Common.Regions.Block;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Block;
	using SellaVan.UserCommands.Infrastructure;

	internal class InsertBlockCommand : RegionLockedCommand, IInsertBlockCommand {
		public void Execute() {
			var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
			// BlockHelper decides whether a block may be inserted on this canvas, and on false
			// nothing is recorded.
			if (BlockHelper.ValidateInsertBlock(canvas) == false) {
				return;
			}

			canvas.Document.History.Do(new InsertBlockAction(canvas));
		}

		protected override void Execute(object parameter) {
			this.Execute();
		}
	}
}
