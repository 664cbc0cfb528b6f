/*
 * Draws dashed light gray guide lines behind the document. A vertical line sits at the page grid's
 * Width, and a horizontal line sits at each top offset the grid computes for the current height.
 * Setting PageGrid moves the PrintingBoundsChanged subscription from the old grid to the new one
 * and redraws. Later bounds changes also trigger a redraw.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Views.Regions
{
    /// <summary>
    /// Draws the page grid behind the document: a line where each page starts and one at the
    /// right edge of the printable width.
    /// </summary>
    public class PageGridView : FrameworkElement
    {
        /// <summary>
        /// One frozen pen is shared by every instance; a frozen pen cannot be modified and can be
        /// used from any thread.
        /// </summary>
        private static readonly Pen GridPen = CreatePen();

        private IPageGrid pageGrid;

        public PageGridView()
        {
            // Hit testing skips this view, so mouse input reaches the elements beneath it.
            IsHitTestVisible = false;
        }

        public IPageGrid PageGrid
        {
            set
            {
                // Unsubscribe from the old grid so that its event no longer calls this view.
                if (pageGrid != null)
                {
                    pageGrid.PrintingBoundsChanged -= PageGridChanged;
                }
                pageGrid = value;
                if (pageGrid != null)
                {
                    pageGrid.PrintingBoundsChanged += PageGridChanged;
                }
                InvalidateVisual();
            }
        }

        private void PageGridChanged(object sender, EventArgs e)
        {
            InvalidateVisual();
        }

        private static Pen CreatePen()
        {
            var pen = new Pen(Brushes.LightGray, 1) { DashStyle = DashStyles.Dash };
            pen.Freeze();
            return pen;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            // Nothing is drawn without a grid or when the page height is zero or negative.
            if (pageGrid == null || pageGrid.Size.Height <= 0)
            {
                return;
            }

            double width = ActualWidth;
            double height = ActualHeight;

            drawingContext.DrawLine(GridPen, new Point(pageGrid.Width, 0), new Point(pageGrid.Width, height));
            // Offsets beyond the view's height are skipped.
            foreach (double top in pageGrid.CalculateTopOffsets(height).Where(top => top <= height))
            {
                drawingContext.DrawLine(GridPen, new Point(0, top), new Point(width, top));
            }
        }
    }
}
