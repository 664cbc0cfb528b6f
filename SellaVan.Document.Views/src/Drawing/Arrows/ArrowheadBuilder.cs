using System.Windows;
using System.Windows.Media;
using SellaVan.Common.Drawing;

namespace SellaVan.Document.Views.Regions.Drawing.Arrows
{
    /// <summary>
    /// Builds the arrowhead of a line that runs from a point to the nearest point of a region.
    /// </summary>
    public static class ArrowheadBuilder
    {
        /// <summary>Length of an arrowhead of scale 1 drawn with a 1 pixel stroke.</summary>
        private const double BaseSize = 3;

        public static Arrowhead GetArrowHead(ArrowheadStyle style, Point center, Rect region, double scale, double strokeThickness)
        {
            return new Arrowhead(style, center, MessageArrowPoints.GetNearestPoint(center, region), scale * strokeThickness * BaseSize);
        }
    }

    public class Arrowhead
    {
        private readonly ArrowheadStyle style;
        private readonly Point tip;
        private readonly Point basePoint;
        private readonly Vector normal;

        internal Arrowhead(ArrowheadStyle style, Point from, Point tip, double size)
        {
            this.style = style;
            this.tip = tip;
            Vector direction = tip - from;
            if (direction.Length > 0)
            {
                direction.Normalize();
            }
            normal = new Vector(-direction.Y, direction.X) * size / 2;
            // The line stops at the base of a filled head, and at the tip otherwise.
            basePoint = style == ArrowheadStyle.MessageStyle ? tip - direction * size : tip;
            Back = tip - direction * size;
        }

        private Point Back { get; set; }

        /// <summary>
        /// Where the line ends: the base of the head.
        /// </summary>
        public Rect ArrowBase
        {
            get { return new Rect(basePoint, basePoint); }
        }

        public PathFigure Get()
        {
            var figure = new PathFigure();
            switch (style)
            {
                case ArrowheadStyle.Vee:
                    figure.StartPoint = Back + normal;
                    figure.Segments.Add(new PolyLineSegment(new[] { tip, Back - normal }, true));
                    figure.IsFilled = false;
                    break;
                case ArrowheadStyle.Tee:
                    figure.StartPoint = tip + normal;
                    figure.Segments.Add(new LineSegment(tip - normal, true));
                    figure.IsFilled = false;
                    break;
                case ArrowheadStyle.MessageStyle:
                    figure.StartPoint = tip;
                    figure.Segments.Add(new PolyLineSegment(new[] { Back + normal, Back - normal }, true));
                    figure.IsClosed = true;
                    figure.IsFilled = true;
                    break;
                default:
                    figure.StartPoint = tip;
                    figure.IsFilled = false;
                    break;
            }
            return figure;
        }
    }
}
