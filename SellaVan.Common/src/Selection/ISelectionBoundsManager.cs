/*
 * Tracks the selected regions and the active region, and moves or resizes them. Regions are
 * selected or unselected one at a time or as a batch, and ContainsRegion tests whether a region is
 * in the set. The drag members form a session: StartDrag, then DragBy or ResizeBy by a Vector,
 * closed by EndDrag or CancelDrag.
 */
using SellaVan.Common.Regions;
using System.Collections.Generic;
using System.Windows;

namespace SellaVan.Common.Selection
{
    public interface ISelectionBoundsManager
    {
        void ActivateRegion(IRegion region);
        void SelectRegion(IRegion region);
        void SelectRegions(IEnumerable<IRegion> regions);
        void UnselectRegion(IRegion region);
        void UnselectRegions(IEnumerable<IRegion> regions);
        void ClearSelection();

        void StartDrag();
        /// <summary>
        /// The regions that the current selection holds, exposed as a read-only enumeration.
        /// </summary>
        IEnumerable<IRegion> Regions { get; }
        void DragBy(Vector dragBy);
        void ResizeBy(Vector resizeBy);
        void EndDrag();
        void CancelDrag();
        bool ContainsRegion(IRegion region);
    }
}
