/*
 * Computes size, baseline and child placement for the sum and product views. Both GetSize and
 * ArrangeChildren derive the same layout from the children's DesiredSize, so the children must be
 * measured before either is called. The sign is as tall as the body, never below a minimum, and is
 * about 0.8 times as wide as it is tall. The end value, the sign and the counter-equal-start row
 * are stacked in one centred column. The body follows to the right after a small gap and is
 * centred on the sign. GetSize also stores the view's baseline, and ArrangeChildren rebuilds the
 * sign's geometry for its current size.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Views
{
    /// <summary>
    /// Lays out the Σ and Π views: the end value above the sign, "counter = start" below it and
    /// the body on its right, vertically centred on the sign.
    /// </summary>
    internal static class SumAndProductHelper
    {
        /// <summary>
        /// Floor for the sign height, so a short or empty body still gets a 16-unit sign.
        /// </summary>
        private const double MinSignHeight = 16;
        /// <summary>
        /// Sign width as a share of its height: a sign 20 high is 16 wide.
        /// </summary>
        private const double SignWidthRatio = 0.8;
        /// <summary>
        /// Horizontal space between the limits column and the body.
        /// </summary>
        private const double Gap = 2;

        private static double GetSignHeight(ContentControl body)
        {
            // A body 10 high gives a sign of 16; a body 30 high gives 30.
            return Math.Max(MinSignHeight, body.DesiredSize.Height);
        }

        private static double GetBottomHeight(ContentControl counter, ContentControl start, FrameworkElement equalSign)
        {
            // The bottom row is as tall as the tallest of counter, start and equal sign.
            return Math.Max(counter.DesiredSize.Height, Math.Max(start.DesiredSize.Height, equalSign.DesiredSize.Height));
        }

        private static double GetBottomWidth(ContentControl counter, ContentControl start, FrameworkElement equalSign)
        {
            // Counter, equal sign and start sit side by side, so their widths add.
            return counter.DesiredSize.Width + equalSign.DesiredSize.Width + start.DesiredSize.Width;
        }

        private static double GetLimitsWidth(ContentControl counter, ContentControl start, ContentControl end, ContentControl body, FrameworkElement equalSign)
        {
            // The column is as wide as its widest part: a sign 20 high is 16 wide, so with end 10
            // wide and a bottom row 24 wide the column is 24.
            double signWidth = GetSignHeight(body) * SignWidthRatio;
            return Math.Max(signWidth, Math.Max(end.DesiredSize.Width, GetBottomWidth(counter, start, equalSign)));
        }

        public static Size GetSize(FrameworkElement view, ContentControl counter, ContentControl start, ContentControl end, ContentControl body, Path sign, EvaluationSignAreaViewC equalSign)
        {
            double signHeight = GetSignHeight(body);
            // For example, a limits column of 24, the gap of 2 and a body 40 wide give a width of
            // 66.
            double width = GetLimitsWidth(counter, start, end, body, equalSign) + Gap + body.DesiredSize.Width;
            double height = end.DesiredSize.Height + signHeight + GetBottomHeight(counter, start, equalSign);

            // The baseline (measured up from the bottom) is the body's, with the body centred on the sign.
            double bodyBottom = end.DesiredSize.Height + (signHeight + body.DesiredSize.Height) / 2;
            // The body's baseline comes from its content when that is a UIElement; otherwise it is
            // half the body's height.
            double bodyBaseLine = body.Content is UIElement
                                      ? HorizontalContainerView.GetBaseLineInternal((UIElement)body.Content)
                                      : body.DesiredSize.Height / 2;
            // bodyBottom is measured from the top, so height - bodyBottom is the space below the
            // body. Example: end 10, sign 30, body 20 and bottom row 12 give height 52 and
            // bodyBottom 35; with a body baseline of 6 the view's baseline is 23.
            HorizontalContainerView.SetBaseLine(view, height - bodyBottom + bodyBaseLine);

            return new Size(width, height);
        }

        public static void ArrangeChildren(FrameworkElement view, Size size, ContentControl counter, ContentControl start, ContentControl end, ContentControl body, Path sign, EvaluationSignAreaViewC equalSign)
        {
            double signHeight = GetSignHeight(body);
            double signWidth = signHeight * SignWidthRatio;
            double limitsWidth = GetLimitsWidth(counter, start, end, body, equalSign);
            double endHeight = end.DesiredSize.Height;

            // The end value is centred in the limits column, at the top.
            end.Arrange(new Rect(new Point((limitsWidth - end.DesiredSize.Width) / 2, 0), end.DesiredSize));

            // The sign is centred in the column, directly below the end value.
            var signRect = new Rect((limitsWidth - signWidth) / 2, endHeight, signWidth, signHeight);
            // A black stroke 1 wide is set only when none is present, so a stroke set elsewhere is
            // kept.
            if (sign.Stroke == null)
            {
                sign.Stroke = Brushes.Black;
                sign.StrokeThickness = 1;
            }
            // Rebuilt on each arrange to fit the sign's current size; a ProductAreaView gets Π and
            // any other view gets Σ.
            sign.Data = view is ProductAreaView ? GetProductGeometry(signWidth, signHeight) : GetSumGeometry(signWidth, signHeight);
            sign.Arrange(signRect);

            double bottomTop = endHeight + signHeight;
            double bottomHeight = GetBottomHeight(counter, start, equalSign);
            // The starting x centres the bottom row in the column; each element then moves x right
            // by its own width.
            double x = (limitsWidth - GetBottomWidth(counter, start, equalSign)) / 2;
            foreach (FrameworkElement element in new FrameworkElement[] { counter, equalSign, start })
            {
                // Each bottom element is centred vertically within the bottom row.
                double y = bottomTop + (bottomHeight - element.DesiredSize.Height) / 2;
                element.Arrange(new Rect(new Point(x, y), element.DesiredSize));
                x += element.DesiredSize.Width;
            }

            // The sign is never shorter than the body, so the body never starts above the sign: a
            // sign 16 high and a body 10 high put bodyTop at endHeight + 3.
            double bodyTop = endHeight + (signHeight - body.DesiredSize.Height) / 2;
            body.Arrange(new Rect(new Point(limitsWidth + Gap, bodyTop), body.DesiredSize));
        }

        private static Geometry GetSumGeometry(double width, double height)
        {
            // Open Σ polyline: it starts just below the top right, runs along the top to the left,
            // goes in to a point just past mid-width, back to the bottom left, along the bottom,
            // and up to just above the bottom right.
            var figure = new PathFigure { StartPoint = new Point(width, height * 0.1), IsClosed = false };
            figure.Segments.Add(new PolyLineSegment(new[]
                {
                    new Point(width, 0),
                    new Point(0, 0),
                    new Point(width * 0.55, height / 2),
                    new Point(0, height),
                    new Point(width, height),
                    new Point(width, height * 0.9)
                }, true));
            return new PathGeometry(new[] { figure });
        }

        private static Geometry GetProductGeometry(double width, double height)
        {
            // Π as three open strokes: the top bar and two legs at 20% and 80% of the width.
            var geometry = new PathGeometry();
            geometry.Figures.Add(new PathFigure(new Point(0, 0), new PathSegment[] { new LineSegment(new Point(width, 0), true) }, false));
            geometry.Figures.Add(new PathFigure(new Point(width * 0.2, 0), new PathSegment[] { new LineSegment(new Point(width * 0.2, height), true) }, false));
            geometry.Figures.Add(new PathFigure(new Point(width * 0.8, 0), new PathSegment[] { new LineSegment(new Point(width * 0.8, height), true) }, false));
            return geometry;
        }
    }
}
