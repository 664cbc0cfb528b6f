using System;
using System.Collections.Generic;
using System.Windows;

namespace SellaVan.Document.Views.Regions.Drawing.Arrows
{
    /// <summary>
    /// A line from a center point to the nearest point of a region.
    /// </summary>
    public class MessageArrowPoints
    {
        public Point Center { get; set; }

        public Rect Region { get; set; }

        /// <summary>
        /// The nearest point of the region to the center.
        /// </summary>
        public Point Target
        {
            get { return GetNearestPoint(Center, Region); }
        }

        public List<Point> ToList()
        {
            return new List<Point> { Center, Target };
        }

        internal static Point GetNearestPoint(Point point, Rect region)
        {
            return new Point(Math.Min(Math.Max(point.X, region.Left), region.Right),
                             Math.Min(Math.Max(point.Y, region.Top), region.Bottom));
        }
    }
}
