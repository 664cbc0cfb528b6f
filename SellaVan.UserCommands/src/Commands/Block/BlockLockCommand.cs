/*
 * Locks a block by building a lock meta-action from the active document's canvas, the password and
 * the collapse, expand and time-stamp flags, then running it through the active document's
 * history.
 */
namespace SellaVan.UserCommands.Commands.Block {
	using SellaVan.Common.Commands.Interfaces.Block;
	using SellaVan.Common.Regions.Block;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Block;

	internal class BlockLockCommand : IBlockLockCommand {
		public void Execute(IBlockRegion block, string password, bool collapseBlock, bool allowExpand, bool showTimeStamp) {
			var canvas = Program.Instance.UI.Documents.GetCanvas(
			 Program.Instance.Documents.ActiveDocument);
			Program.Instance.Documents.ActiveDocument.History.Do(
			new BlockLockMetaAction(canvas, block, password, collapseBlock, allowExpand, showTimeStamp));
		}
	}
}
