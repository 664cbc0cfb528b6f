/*
 * Sets a block's name and whether it may be expanded and shows a time stamp, by running a
 * set-properties meta-action through the history of the active canvas's document.
 */
namespace SellaVan.UserCommands.Commands.Block {
	using SellaVan.Common.Commands.Interfaces.Block;
	using SellaVan.Common.Regions.Block;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Block;

	internal class SetBlockPropertiesCommand : ISetBlockPropertiesCommand {
		public void Execute(IBlockRegion block, string blockName, bool allowExpand, bool showTimeStamp) {
			var canvas = Program.Instance.UI.Documents.GetCanvas(
			 Program.Instance.Documents.ActiveDocument);
			canvas.Document.History.Do(
			 new SetBlockPropertiesMetaAction(canvas, block, blockName, allowExpand, showTimeStamp));
		}
	}
}
