/*
 * Decides whether deleting lines at the cross cursor is allowed. The base validator collects the
 * regions below the cursor when it is built. IsValid then checks the cursor position and,
 * depending on whether any regions lie below, tests either the line manager's deletable lines or
 * every sibling of the cursor. The back-delete subclass overrides both virtual checks with its own
 * rules.
 */
using System.Linq;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Surface;
using System.Collections.Generic;
using System.Windows;

namespace SellaVan.UserCommands.Commands.InsertDeleteLines.Helpers
{

    public class DeleteLinesValidator
    {
        #region Properties

        private readonly ICanvasSurface canvas;
        public IList<IRegion> RegionsToMove { get; private set; }

        protected ICrossCursorRegion Cursor
        {
            get { return canvas.CrossCursor; }
        }

        protected IRegionManager RegionManager
        {
            get { return canvas.RegionManager; }
        }

        #endregion

        public DeleteLinesValidator(ICanvasSurface canvas)
        {
            this.canvas = canvas;
            // The list is a snapshot taken once at construction, so later changes to the document
            // are not seen by IsValid.
            RegionsToMove = canvas.Document.Managers.Lines.GetRegionsBellowCursor().ToList();
        }

        public bool IsValid()
        {
            if (!IsValidCursorPosition())
            {
                return false;
            }

            // With nothing below the cursor, deletion is refused when the cursor sits directly in
            // the document region. Otherwise it is allowed only if at least one line can be
            // deleted.
            if (RegionsToMove.Count == 0)
            {
                if (Cursor.Parent is IDocumentRegion)
                {
                    return false;
                }

                int maxLinesToDelete = canvas.Document.Managers.Lines.GetMaxLinesToDelete();

                return maxLinesToDelete > 0;
            }
            else
            {
                // Every sibling of the cursor in its parent is tested, and a single failing region
                // blocks the deletion.
                var canvasRegions = canvas.CrossCursor.Parent.Regions;

                var firstInvalid = canvasRegions.FirstOrDefault(region => !IsValidRegionPosition(region));
                return firstInvalid == null;
            }
            
        }

        /// <summary>
        /// The base check accepts every cursor position.
        /// </summary>
        protected virtual bool IsValidCursorPosition()
        {
            return true;
        }
        
        /// <summary>
        /// A region passes if the cursor is at or below its bottom, or if the line manager still
        /// allows deletion. The cursor itself always passes.
        /// </summary>
        protected virtual bool IsValidRegionPosition(IRegion region)
        {
            if (region is ICrossCursorRegion)
            {
                return true;
            }

            var location = Cursor.GetLocation();
            var bounds = region.GetBounds();
            int maxLinesToDelete = canvas.Document.Managers.Lines.GetMaxLinesToDelete();

            return location.Y >= bounds.Bottom || maxLinesToDelete > 0;
        }

    }

    public class BackDeleteLinesValidator : DeleteLinesValidator
    {

        public BackDeleteLinesValidator(ICanvasSurface canvas)
            : base(canvas)
        {
        }

        protected override bool IsValidCursorPosition()
        {
            // At least one cursor size must lie above the cursor. Example: with Size 10, Y 8 is
            // refused and Y 10 is accepted.
            return Cursor.GetLocation().Y >= Cursor.Size && base.IsValidCursorPosition();
        }
        
        protected override bool IsValidRegionPosition(IRegion region)
        {
            if (region is ICrossCursorRegion)
            {
                return true;
            }

            var locationY = Cursor.GetLocation().Y;
            var bounds = region.GetBounds();

            // Example: with Size 10 and a region spanning Y 100 to 140, a cursor at Y 90 or Y 151
            // passes, while Y 100 through 150 fails.
            return locationY < bounds.Top || locationY > bounds.Bottom + Cursor.Size;
        }

    }
}
