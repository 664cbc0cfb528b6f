/*
 * Extension that answers whether a block may be inserted: it returns true only when the canvas's
 * active region is a cross-cursor region, and false otherwise.
 */
using System.Windows;

namespace SellaVan.Common.Regions.Block {
	public static class BlockHelper {
		public static bool ValidateInsertBlock(this Surface.ICanvasSurface canvas) {
			var crossCursor = canvas.CrossCursor;
			if (!(canvas.ActiveRegion is Regions.CrossCursor.ICrossCursorRegion)) {
				return false;
			}
			var parentRegion = crossCursor.Parent;
			var absoluteLocation = Surface.ContainerManagerUtils.GetLocation(crossCursor);
			return true;
		}
	}
}
