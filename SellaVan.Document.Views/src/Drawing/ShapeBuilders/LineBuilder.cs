/*
 * Builds an ArrowLine between two points, turning the string-valued arrowhead styles and scales of
 * the line description into typed values; both Y coordinates pass through Helper.TransformY.
 */
using System.Globalization;
using System.Windows;
using SellaVan.Common.Drawing;
using SellaVan.Document.Views.Regions.Drawing.Arrows;
using SellaVan.Document.Views.Regions.Drawing.Builder;

namespace SellaVan.Document.Views.Regions.Drawing.ShapeBuilders
{
    class LineBuilder : ShapeBuilder<ILine>
    {
        public LineBuilder(ILine data, DrawingHelper helper)
            : base(data, helper) { }

        protected override FrameworkElement GetInternal()
        {          

            // The arrowhead strings go through ArrowheadStyleConverter. The scales go through
            // double.Parse with the invariant culture, so "1.5" reads the same under any system
            // locale, and a null or non-numeric scale makes the parse throw. IsDoubleLine is set
            // to true for every line.
            ArrowLine l = new ArrowLine()
            {
                Start = new Point(Data.X1, Helper.TransformY(Data.Y1)),
                End = new Point(Data.X2, Helper.TransformY(Data.Y2)),
                ArrowheadStart = (ArrowheadStyle)new Common.Utils.Drawing.ArrowheadStyleConverter().ConvertFromString(Data.ArrowheadStart),
                ArrowheadEnd = (ArrowheadStyle)new Common.Utils.Drawing.ArrowheadStyleConverter().ConvertFromString(Data.ArrowheadEnd),
                ArrowStartScale = double.Parse(Data.ArrowStartScale, CultureInfo.InvariantCulture),
                ArrowEndScale = double.Parse(Data.ArrowEndScale, CultureInfo.InvariantCulture),
                IsDoubleLine = true
            };

            return l;
        }
    }
}
