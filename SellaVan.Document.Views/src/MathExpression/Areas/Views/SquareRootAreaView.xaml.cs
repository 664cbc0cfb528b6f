/*
 * Lays out a square root: the radical sign is drawn as a path spanning the whole arranged area,
 * and the radicand is placed at the top right beneath its bar. The size and baseline come from the
 * radicand measured by the base pass, and the sign's geometry is rebuilt on each arrange to match
 * the final size.
 */
using System.Windows;
using SellaVan.Document.Views.Regions.MathExpression.Views;
using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    /// <summary>
    /// Interaction logic for SquareRootAreaView.xaml
    /// </summary>
    public partial class SquareRootAreaView
    {
        public SquareRootAreaView()
        {
            this.InitializeComponent();
        }

        protected override Size MeasureOverride(Size constraint)
        {
            base.MeasureOverride(constraint);

            // The extra width of half the radicand height leaves room for the sign's strokes,
            // whose peak is at x = 0.5 × height. Example: a radicand of 40×20 gives 50×20.
            Size size = new Size(this.radicandContainer.DesiredSize.Height * 0.5 + this.radicandContainer.DesiredSize.Width, this.radicandContainer.DesiredSize.Height);

            double baseLine = HorizontalContainerView.GetBaseLineInternal(this.radicandContainer.Content as FrameworkElement);

            HorizontalContainerView.SetBaseLine(this, baseLine);

            return size;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            Rect rangeRect = new Rect(new Point(), arrangeBounds);

            this.rootPainterPath.Data = GetRootPainterPath(rangeRect);
            this.rootPainterPath.Arrange(rangeRect);

            // Right-aligning the radicand puts its left edge at the sign's peak when arranged at
            // the desired size: width 50 minus 40 gives 10, and 0.5 × 20 is also 10.
            Rect containerRect = new Rect(rangeRect.Width - this.radicandContainer.DesiredSize.Width, 0,
                this.radicandContainer.DesiredSize.Width, this.radicandContainer.DesiredSize.Height);

            this.radicandContainer.Arrange(containerRect);
            return arrangeBounds;
        }

        /// <summary>
        /// Same outline as the nth-root sign, but the top bar sits at y = 1.5 and spans the whole
        /// arranged area.
        /// </summary>
        private static System.Windows.Media.Geometry GetRootPainterPath(Rect rect)
        {
            System.Windows.Media.PathFigure path = new System.Windows.Media.PathFigure
            {
                StartPoint = new Point(0.5, rect.Height * 0.6),
                Segments =
                new System.Windows.Media.PathSegmentCollection
                {
                    new System.Windows.Media.LineSegment(new Point( rect.Height * 0.1, rect.Height * 0.6), true),
                    new System.Windows.Media.LineSegment(new Point( rect.Height * 0.2, rect.Height - 2.5), true),
                    new System.Windows.Media.LineSegment(new Point( rect.Height * 0.5, 1.5), true),
                    new System.Windows.Media.LineSegment(new Point( rect.Width - 0.5, 1.5), true)
                }
            };

            return new System.Windows.Media.PathGeometry { Figures = new System.Windows.Media.PathFigureCollection { path } };
        }
    }
}
