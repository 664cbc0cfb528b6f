/*
 * Keeps the set of selected regions on a canvas, each paired with the adorner drawn over its
 * content, and shares one drag offset and one resize vector among all of them. Selection calls
 * widen their input with the document's linked regions, add or remove adorners through the adorner
 * layer, set each region's IsSelected and then notify the SelectionManager. During a drag,
 * StartDrag clears both vectors, DragBy and ResizeBy accumulate into them and push the totals to
 * every adorner, and EndDrag turns them into move and resize commands. CancelDrag simply clears
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions;
using SellaVan.Common.Selection;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;

namespace SellaVan.Document.Model.Selection.Selection
{
    internal class SelectionBoundsManager : ISelectionBoundsManager
    {
        private Vector resize;
        private Vector offset;

        private SelectionManager SelectionManager { get; set; }
        private SelectionBoundsBuilder Builder { get; set; }
        /// <summary>
        /// Keys are the selected regions; values are the adorners added to their adorner layers.
        /// </summary>
        private Dictionary<IRegion, AbstractSelectionBounds> SelectedRegions { get; set; }

        private Vector Resize
        {
            get { return resize; }
            // An unchanged value returns early; otherwise the new total is copied to every adorner
            // so all selected regions preview the same resize.
            set
            {
                if (resize == value)
                {
                    return;
                }

                resize = value;
                SelectedRegions.Values.ToList().ForEach(selectionBounds => selectionBounds.Resize = Resize);
            }
        }

        private Vector Offset
        {
            get
            {
                return offset;
            }
            set
            {
                if (offset == value)
                {
                    return;
                }

                // The helper checks the requested offset against the selected regions on the
                // canvas. When validation fails, the previous offset is kept; when it passes, the
                // helper's Offset rather than the value passed in is stored and copied to every
                // adorner.
                var helper = new PositionAdjustmentHelper(SelectionManager.Canvas, SelectedRegions.Keys, value);
                if (!helper.ValidateLocations())
                {
                    return;
                }

                offset = helper.Offset;
                SelectedRegions.Values.ToList().ForEach(selectionBounds => selectionBounds.Offset = Offset);
            }
        }

        public SelectionBoundsManager(SelectionManager selectionManager_)
        {
            SelectionManager = selectionManager_;
            this.Builder = new SelectionBoundsBuilder(SelectionManager);
            // The dictionary must exist before ClearOffset, because the Offset and Resize setters
            // walk it whenever a value changes.
            SelectedRegions = new Dictionary<IRegion, AbstractSelectionBounds>();

            ClearOffset();
        }

        public void ActivateRegion(IRegion region_)
        {
            // Activating replaces any existing selection: the activated region gets a focused
            // adorner from the builder, and its linked regions get movable adorners.
            ClearSelection();
            ClearOffset();

            AbstractSelectionBounds selectionBound;

            selectionBound = Builder.BuildFocusedBounds(region_);
            AddSelection(region_, selectionBound);

            IEnumerable<IRegion> linkedRegions = SelectionManager.Canvas.Document.Managers.LinkedRegions.GetLinkedRegions(new[] { region_ });
            // Except removes the activated region so that it is not given a second adorner.
            IEnumerable<IRegion> regions = linkedRegions.Except(new[] { region_ });

            foreach (IRegion region in regions)
            {
                selectionBound = Builder.BuildSelectionBounds(region);
                AddSelection(region, selectionBound);
            }

            SelectionManager.NotifySelectionChanged();
        }

        public void SelectRegion(IRegion region_)
        {
            IEnumerable<IRegion> linkedRegions = SelectionManager.Canvas.Document.Managers.LinkedRegions.GetLinkedRegions(new[] { region_ });
            IEnumerable<IRegion> toBeSelected = linkedRegions.Union(new[] { region_ });
            // This adds to the existing selection without removing anything;
            // PerformRegionSelection skips the regions it rejects.
            toBeSelected.Except(SelectedRegions.Keys).ToList().ForEach(PerformRegionSelection);

            SelectionManager.NotifySelectionChanged();
        }

        public void SelectRegions(IEnumerable<IRegion> regions)
        {
            // The selection is replaced by the given regions plus their linked regions. Adorners
            // outside that set are removed before new ones are added, so PerformRegionSelection
            // sees the reduced selection. Example: with A and B selected and {B, C} passed, A is
            // removed, B is kept and C is added.
            regions = SelectionManager.Canvas.Document.Managers.LinkedRegions.GetLinkedRegions(regions).Union(regions);
            SelectedRegions.Keys.Except(regions).ToList().ForEach(RemoveSelection);
            regions.Except(SelectedRegions.Keys).ToList().ForEach(PerformRegionSelection);

            SelectionManager.NotifySelectionChanged();
        }

        public void UnselectRegion(IRegion region_)
        {
            UnselectRegions(new[] { region_ });
        }

        public void ClearSelection()
        {
            // An empty selection returns without notifying.
            if (Regions.Count() <= 0)
            {
                return;
            }

            Regions.ToList().ForEach(RemoveSelection);

            ClearOffset();
            SelectionManager.NotifySelectionChanged();
        }

        public void UnselectRegions(IEnumerable<IRegion> regions)
        {
            regions = SelectionManager.Canvas.Document.Managers.LinkedRegions.GetLinkedRegions(regions).Union(regions);
            // A region that was not selected passes through harmlessly: GetSelection returns null,
            // the layer removal skips the null adorner, and the dictionary removal does nothing.
            regions.ToList().ForEach(RemoveSelection);

            SelectionManager.NotifySelectionChanged();
        }

        public void StartDrag()
        {
            ClearOffset();
        }

        public IEnumerable<IRegion> Regions
        {
            get { return SelectedRegions.Keys; }
        }

        public void DragBy(Vector dragBy)
        {
            // Each delta is added to the running offset, so deltas (3, 0) and then (2, 1) give (5,
            // 1), unless validation rejects a step.
            Offset += dragBy;
            this.BringSelectionIntoView(dragBy);
        }

        public void ResizeBy(Vector resizeBy)
        {
            Resize += resizeBy;
            this.BringSelectionIntoView(resizeBy);
        }

        public void EndDrag()
        {
            // Only non-zero totals become commands. The move command receives all selected regions
            // with the offset; the resize command receives only the resize vector.
            if (Offset != new Vector())
            {
                FactoryLibrary.Factory<IMoveAndResizeCommandFactory>().Move.Execute(Regions, Offset);
            }

            if (Resize != new Vector())
            {
                FactoryLibrary.Factory<IMoveAndResizeCommandFactory>().Resize.Execute(Resize);
            }
            ClearOffset();
        }

        public void CancelDrag()
        {
            ClearOffset();
            // With a zero delta, the scroll target lies 20 units up and to the left of the mouse.
            BringSelectionIntoView(new Vector());
        }

        public bool ContainsRegion(IRegion region_)
        {
            return ContainsRegion(Regions, region_);
        }

        private void PerformRegionSelection(IRegion region_)
        {
            // The first region selected while the selecting area is hidden sets the selecting
            // area's parent, and this branch skips the checks below. After that, a region is
            // accepted only if it has the same parent, appears in that container's Regions and is
            // not yet selected.
            if (SelectedRegions.Count == 0 && !SelectionManager.SelectingArea.IsVisible)
            {
                SelectionManager.SelectingArea.SetParent(region_.Parent);
            }
            else if (SelectionManager.SelectingArea.Container != region_.Parent)
            {
                return;
            }
            else if (!SelectionManager.SelectingArea.Container.Regions.Contains(region_))
            {
                return;
            }
            else if (SelectedRegions.ContainsKey(region_))
            {
                return;
            }

            // The drag vectors on the existing adorners are reset before the new adorner is added.
            ClearOffset();

            var bounds = Builder.BuildSelectionBounds(region_);
            AddSelection(region_, bounds);

            region_.IsSelected = true;
        }

        private void RemoveSelection(IRegion region_)
        {
            var selection = GetSelection(region_);
            // Dispatcher.Invoke waits until the adorner-layer change has run at Loaded priority on
            // the current thread's dispatcher, so the adorner is gone before the dictionary entry
            // is dropped.
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Loaded, new Action<FrameworkElement, AbstractSelectionBounds>(RemoveSelectionAsync), region_.Content, selection);

            SelectedRegions.Remove(region_);

            region_.IsSelected = false;
        }

        private void AddSelection(IRegion region_, AbstractSelectionBounds adorner_)
        {
            // The layer is updated through the dispatcher first; the adorner is then recorded even
            // when no layer was found.
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Loaded, new Action<FrameworkElement, AbstractSelectionBounds>(AddSelectionAsync), region_.Content, adorner_);
            SelectedRegions[region_] = adorner_;
        }

        private static void RemoveSelectionAsync(FrameworkElement regionContent_, AbstractSelectionBounds adorner_)
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(regionContent_);
            if (layer != null && adorner_ != null)
            {
                layer.Remove(adorner_);
            }
        }

        private void AddSelectionAsync(FrameworkElement regionContent_, AbstractSelectionBounds adorner_)
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(regionContent_);
            if (layer != null && adorner_ != null)
            {
                // Giving the new adorner the current offset keeps it in line with adorners that
                // are already displaced.
                adorner_.Offset = Offset;
                layer.Add(adorner_);
            }
        }

        private AbstractSelectionBounds GetSelection(IRegion region_)
        {
            if (!SelectedRegions.ContainsKey(region_))
            {
                return null;
            }

            return SelectedRegions[region_];
        }

        private void ClearOffset()
        {
            Offset = new Vector();
            Resize = new Vector();
        }

        private void BringSelectionIntoView(Vector delta_)
        {
            // The target point is the mouse position on the root region's content, pushed 20 units
            // in the direction of the delta on each axis; zero or negative components push it
            // back. Example: the mouse at (100, 50) with delta (3, -2) gives (120, 30), and the
            // view scrolls to the 2 by 2 rectangle at (119, 29).
            Point p1 = Mouse.GetPosition(this.SelectionManager.Canvas.RootRegion.Content);

            var X = delta_.X > 0 ? p1.X + 20 : p1.X - 20;
            var Y = delta_.Y > 0 ? p1.Y + 20 : p1.Y - 20;

            var view = Program.Instance.UI.Documents.GetView(this.SelectionManager.Canvas.Document);

            view.ScrollTo(new Rect(X - 1, Y - 1, 2, 2));
        }

        private static bool ContainsRegion(IEnumerable<IRegion> regions_, IRegion region_)
        {
            // The == on interface-typed operands compares references.
            return regions_.FirstOrDefault(r => r == region_) != null;
        }
    }
}
