/*
 * Unlocks a block by running an unlock meta-action, which carries the password and whether to
 * expand the block, through the history of the active canvas's document.
 */
namespace SellaVan.UserCommands.Commands.Block {
	using SellaVan.Common.Commands.Interfaces.Block;
	using SellaVan.Common.Regions.Block;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Block;

	internal class BlockUnlockCommand : IBlockUnlockCommand {
		public void Execute(IBlockRegion block, string password, bool expandBlock) {
			var canvas = Program.Instance.UI.Documents.GetCanvas(
			 Program.Instance.Documents.ActiveDocument);
			canvas.Document.History.Do(
			 new BlockUnlockMetaAction(canvas, block, password, expandBlock));
		}
	}
}
