/*
 * Lays out an nth root with three parts: the degree pinned at the top left, a radical sign drawn
 * as a path, and the radicand pinned at the bottom right. Measuring runs the base pass first so
 * both containers have desired sizes, derives the overall size from them and copies the radicand's
 * baseline onto this view. Arranging places the degree first. It then builds the radical geometry
 * for a rectangle that starts where the degree overhangs the sign, and finally places the radicand
 * over the right end of that rectangle.
 */
using System.Windows;
using SellaVan.Document.Views.Regions.MathExpression.Views;
using System;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    // Coordinates Nth and radicand vertical align
    /// <summary>
    /// Interaction logic for NthRootAreaView.xaml
    /// </summary>
    public partial class NthRootAreaView
    {
        public NthRootAreaView()
        {
            this.InitializeComponent();
        }

        protected override Size MeasureOverride(Size constraint)
        {
            // The base pass measures the children so the DesiredSize values used below are
            // current; the size it returns is discarded.
            base.MeasureOverride(constraint);

            // The left part must fit both the degree and the sign's slanted strokes, which are
            // allowed 0.4 of the radicand height. Example: radicand 40×20 with degree 6×10 gives
            // 40 + max(6, 8) = 48; a degree 12 wide gives 52.
            double width =
                this.radicandContainer.DesiredSize.Width + 
                Math.Max(
                    this.degreeContainer.DesiredSize.Width,
                    this.radicandContainer.DesiredSize.Height * 0.4);

            // The degree sits above the upper half of the radicand, but the total is never shorter
            // than the radicand: degree height 10 on radicand height 20 gives 20, and degree
            // height 14 gives 24.
            double height = this.radicandContainer.DesiredSize.Height * 0.5 + this.degreeContainer.DesiredSize.Height;
            if (height < this.radicandContainer.DesiredSize.Height)
            {
                height = this.radicandContainer.DesiredSize.Height;
            }

            Size size = new Size(width, height);

            // The baseline is taken only from the radicand's content, so a degree that raises the
            // top does not change the value reported.
            double baseLine = HorizontalContainerView.GetBaseLineInternal(this.radicandContainer.Content as FrameworkElement);
            HorizontalContainerView.SetBaseLine(this, baseLine);

            return size;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            // DegreeContainer should be always aligned left and top, grid should guarantee it has enough size
            Rect degreeRect = new Rect(0, 0, this.degreeContainer.DesiredSize.Width, this.degreeContainer.DesiredSize.Height);
            this.degreeContainer.Arrange(degreeRect);

            // Degree container can intersect and cut of Path, whick has radicand width left from Degree
            double degreeWidth = this.degreeContainer.DesiredSize.Width - this.radicandContainer.DesiredSize.Height * 0.4;
            // Only the part of the degree wider than the sign's 0.4-height allowance pushes the
            // sign right; a narrower degree fits over the sign. Example: degree width 12 on
            // radicand height 20 gives 12 − 8 = 4, while degree width 6 gives −2, clamped to 0.
            if (degreeWidth < 0)
            {
                degreeWidth = 0;
            }

            // The sign's rectangle has the radicand's height, is bottom-aligned, and runs from
            // that offset to the right edge.
            Rect pathRect = new Rect(
                degreeWidth,
                arrangeBounds.Height - this.radicandContainer.DesiredSize.Height,
                arrangeBounds.Width - degreeWidth,
                this.radicandContainer.DesiredSize.Height);

            // The geometry depends on the rectangle's size, so it is rebuilt on every arrange pass
            // before the path is placed.
            this.rootPainterPath.Data = GetRootPainterPath(pathRect);
            this.rootPainterPath.Arrange(pathRect);

            // The radicand is right- and bottom-aligned, so its top meets the top of the sign's
            // rectangle, where the bar is drawn.
            Rect containerRect = new Rect(
                arrangeBounds.Width - this.radicandContainer.DesiredSize.Width,
                arrangeBounds.Height - this.radicandContainer.DesiredSize.Height,
                this.radicandContainer.DesiredSize.Width,
                this.radicandContainer.DesiredSize.Height);

            this.radicandContainer.Arrange(containerRect);

            return arrangeBounds;
        }

        /// <summary>
        /// Points are local to the path's own rectangle. For height 20: start at (0.5, 12), short
        /// stroke to (2, 12), down to (4, 17.5), up to the peak at (10, 1), then the top bar to
        /// (width − 0.5, 1).
        /// </summary>
        private static System.Windows.Media.Geometry GetRootPainterPath(Rect rect)
        {
            System.Windows.Media.PathFigure path = new System.Windows.Media.PathFigure
                                                       {
                                                           StartPoint = new Point(0.5, rect.Height * 0.6),
                                                           Segments =
                                                               new System.Windows.Media.PathSegmentCollection()
                                                                   {
                                                                       new System.Windows.Media.LineSegment(
                                                                           new Point(
                                                                            rect.Height * 0.1,
                                                                            rect.Height * 0.6),
                                                                            true),
                                                                       new System.Windows.Media.LineSegment(
                                                                           new Point(
                                                                            rect.Height * 0.2,
                                                                            rect.Height - 2.5),
                                                                            true),
                                                                       new System.Windows.Media.LineSegment(
                                                                           new Point(
                                                                            rect.Height * 0.5,
                                                                            1),
                                                                            true),
                                                                       new System.Windows.Media.LineSegment(
                                                                           new Point(
                                                                            rect.Width - 0.5,
                                                                            1),
                                                                            true),
                                                                   }
                                                       };

            return new System.Windows.Media.PathGeometry { Figures = new System.Windows.Media.PathFigureCollection { path } };
        }
    }
}
