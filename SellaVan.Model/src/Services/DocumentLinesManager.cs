/*
 * Answers insert and delete questions for lines on one document's canvas. It uses the cross
 * cursor's position and the regions of the cursor's parent that start at or below it. Lines can be
 * inserted only when the active region is the cross cursor and either a region lies below it or
 * the cursor sits inside a nested region. The maximum number of lines to delete is how many
 * cursor-height steps fit between the cursor and the nearest limit below it.
 */
using System.Collections.Generic;
using System.Linq;

using SellaVan.Common.Utils;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Surface;
using SellaVan.Common.Document;

namespace SellaVan.Model.Services
{
	class DocumentLinesManager : IDocumentLines
	{
		readonly IDocumentEntity documentEntity;

		public DocumentLinesManager(IDocumentEntity documentEntity)
		{
			this.documentEntity = documentEntity;
		}

		public bool CanInsertLines()
		{
			var surface = Program.Instance.UI.Documents.GetCanvas(documentEntity);
			var isCorrectSelectionRegion = surface.ActiveRegion is ICrossCursorRegion && (GetRegionsBellowCursor().FirstOrDefault() != null || 
				!(surface.CrossCursor.Parent is IDocumentRegion) );

			if (isCorrectSelectionRegion)
			{
				// A cursor sitting directly in the document region has no bottom limit; otherwise
				// the parent's bottom edge is one.
				var parentBottom = surface.CrossCursor.Parent is IDocumentRegion ? (double?)null : surface.CrossCursor.Parent.GetBounds().Bottom;
				return GetRegionsBellowCursor().FirstOrDefault() != null || parentBottom != null;
			}
			return false;
		}

		public int GetMaxLinesToDelete()
		{
			var regionsBellowCursor = GetRegionsBellowCursor();
			var surface = Program.Instance.UI.Documents.GetCanvas(documentEntity);
			// MaxValue marks that there is no parent bottom, as when the cursor sits directly in
			// the document region.
			double parentBottom = double.MaxValue;

			if (!(surface.CrossCursor.Parent is IDocumentRegion))
				parentBottom = surface.CrossCursor.Parent.GetBounds().Bottom;

			var maxLines = GetDeleteMaxLines(regionsBellowCursor, parentBottom);
			return maxLines;
		}

		public IEnumerable<IRegion> GetRegionsBellowCursor()
		{
			var crossCursor = Program.Instance.UI.Documents.GetCanvas(documentEntity).CrossCursor;
			var cursorLocation = crossCursor.GetLocation();
			// The cross cursor region itself is excluded, and a region whose top equals the
			// cursor's Y still counts as below it.
			return crossCursor.Parent.Regions.Where(r => !(r is ICrossCursorRegion) && r.GetBounds().Top >= cursorLocation.Y);
		}

		private int GetDeleteMaxLines(IEnumerable<IRegion> regionsBellowCursor, double parentBottom)
		{
			var crossCursor = Program.Instance.UI.Documents.GetCanvas(documentEntity).CrossCursor;
			var cursorLocation = crossCursor.GetLocation();
			var regionMinDistance = double.MaxValue;
			double? deleteBottomLimit = null;

			foreach (var region in regionsBellowCursor)
			{
				var regionTop = region.GetLocation().Y;
				var distance = regionTop - cursorLocation.Y;
				if (distance < regionMinDistance)
				{
					regionMinDistance = distance;
					deleteBottomLimit = regionTop;
				}
			}

			// The parent's bottom is the limit when it is closer than every region below, and also
			// when there are no regions, because regionMinDistance is then still MaxValue.
			if (parentBottom != double.MaxValue && parentBottom - cursorLocation.Y < regionMinDistance)
			{
				deleteBottomLimit = parentBottom;
			}

			if (deleteBottomLimit != null)
			{
				// One cursor height is taken off for the line the cursor occupies. Example: cursor
				// Y 100, Size 20, nearest limit 160 gives (160 - 100 - 20) / 20 = 2. A negative
				// result becomes 0.
				var maxLines = (int)((deleteBottomLimit.Value - cursorLocation.Y - crossCursor.Size) / crossCursor.Size);
				return maxLines > 0 ? maxLines : 0;
			}
			return 0;
		}				
	}
}
