/*
 * Builds a WPF Ellipse sized to twice each radius and positions it on a Canvas so that its centre
 * falls on the given point.
 */
using System.Windows;
using System.Windows.Shapes;
using SellaVan.Common.Drawing;
using SellaVan.Document.Views.Regions.Drawing.Builder;
using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions.Drawing.ShapeBuilders
{
    class EllipseBuilder : ShapeBuilder<IEllipse>
    {
        public EllipseBuilder(IEllipse data, DrawingHelper helper)
            : base(data, helper) { }

        protected override FrameworkElement GetInternal()
        {
            Ellipse e = new Ellipse()
            {
                Width = Data.RadiusX * 2,
                Height = Data.RadiusY * 2,
            };

            // The radius is subtracted so the centre lands on the point: X = 10 and RadiusX = 3
            // give a width of 6 and a left edge of 7.
            Canvas.SetLeft(e, Data.X - Data.RadiusX);
            Canvas.SetTop(e, Helper.TransformY(Data.Y) - Data.RadiusY);

            return e;
        }
    }
}
