/*
 * Runs a rubber-band selection. StartSelection records the pointer position, finds the region
 * container under it, and adds a SelectingArea adorner to the canvas content panel's adorner
 * layer. ExpandSelectionBox moves the end point and redraws the rectangle. EndSelection removes
 * the adorner and tells the SelectionManager the selection changed. Bounds and SelectionMethod are
 * derived from the two points: dragging rightwards intersects, dragging leftwards envelops. The
 * rectangle is converted into the chosen container's coordinates.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using SellaVan.Common.Regions;
using SellaVan.Common.Selection;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Selection
{
    class SelectingAreaManager : ISelectingAreaManager
    {
        private IStaticRegionContainer container;

        public SelectingAreaManager(SelectionManager selectionManager)
        {
            SelectionManager = selectionManager;
            IsVisible = false;
        }

        #region ISelectingAreaManager implemenetation

        public IStaticRegionContainer Container
        {
            get { return container; }
            private set { container = value; }
        }

        public void StartSelection(Point startPoint)
        {
            // Both points start equal, so the first rectangle has zero size.
            StartPosition = EndPosition = startPoint;
            // The container must be found before ShowSelectionBox: the adorner is attached to its
            // Content, and the rectangle is offset by its position.
            Container = SelectionManager.Canvas.RootRegion.Manager.GetRegionContainerAtLocation(startPoint);
            ShowSelectionBox();

            IsVisible = true;
        }

        /// <summary>
        /// The points are reset to the origin and the container is swapped without showing a box,
        /// so Bounds becomes a zero-size rectangle shifted by the new container's position.
        /// </summary>
        public void SetParent(IStaticRegionContainer container)
        {
            StartPosition = EndPosition = new Point();
            Container = container;
        }

        public void ExpandSelectionBox(Point endPoint)
        {
            // If the pointer has not moved, there is nothing to redraw.
            if (EndPosition == endPoint)
            {
                return;
            }

            EndPosition = endPoint;
            ShowSelectionBox();
        }

        public void EndSelection()
        {
            IsVisible = false;

            // HideSelectionBox notifies only when an adorner exists, so a second EndSelection call
            // sends no second notification.
            HideSelectionBox();
        }

        public bool IsVisible { get; private set; }

        public SelectionMethod SelectionMethod
        {
            get
            {
                // Null points count as the origin. Example: start (10,0) and end (50,0) gives
                // Intersect; start (50,0) and end (10,0) gives Enveloped. Equal X values also give
                // Enveloped.
                var start = StartPosition ?? new Point();
                var end = EndPosition ?? new Point();

                return start.X < end.X ? SelectionMethod.Intersect : SelectionMethod.Enveloped;
            }
        }

        public Rect Bounds
        {
            get { return GetSelectionRectangle(StartPosition ?? new Point(), EndPosition ?? new Point()); }
        }

        #endregion


        private void ShowSelectionBox()
        {
            if (SelectingArea == null)
            {
                // One adorner is created per selection. It adorns the container's content, but it
                // goes into the adorner layer of the canvas ContentPanel.
                SelectingArea = new SelectingArea(Container.Content);
                var layer = GetAdornerLayer();
                layer.Add(SelectingArea);
            }

            // The casts succeed because StartSelection sets both points before calling this.
            SelectingArea.Bounds = GetSelectionRectangle((Point)StartPosition, (Point)EndPosition);
        }

        private void HideSelectionBox()
        {
            if (SelectingArea == null)
            {
                return;
            }

            var layer = GetAdornerLayer();
            layer.Remove(SelectingArea);
            SelectingArea = null;

            // Listeners are notified only after the adorner is gone, so the selection change
            // follows the end of the drag.
            SelectionManager.NotifySelectionChanged();

        }

        private AdornerLayer GetAdornerLayer()
        {
            return AdornerLayer.GetAdornerLayer(SelectionManager.Canvas.ContentPanel);
        }

        /// <summary>
        /// The rectangle is normalised so any drag direction gives a positive size, then shifted
        /// into the container's coordinates. Example: start (120,80), end (40,30), container at
        /// (20,10) gives top-left (40,30) − (20,10) = (20,20) and size 80×50.
        /// </summary>
        private Rect GetSelectionRectangle(Point start, Point end)
        {
            // The container's origin is measured against the root region's content. With no
            // container, no shift is applied.
            var containerPosition = Container == null ? new Point() : Container.Content.TranslatePoint(new Point(0, 0), SelectionManager.Canvas.RootRegion.Content);
            var x = Math.Min(start.X, end.X);
            var y = Math.Min(start.Y, end.Y);
            var topLeft = new Point(x, y);
            topLeft.Offset( -1 * containerPosition.X,  -1 * containerPosition.Y);
    
            var width = Math.Abs(end.X - start.X);
            var height = Math.Abs(end.Y - start.Y);
            var size = new Size(width, height);

            return new Rect(topLeft, size);
        }

        private SelectionManager SelectionManager { get; set; }

        private Point? StartPosition { get; set; }
        private Point? EndPosition { get; set; }

        private SelectingArea SelectingArea { get; set; }
    }
}
