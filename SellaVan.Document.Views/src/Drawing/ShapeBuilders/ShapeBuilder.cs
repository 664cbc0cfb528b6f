/*
 * Base for the per-shape builders. Get asks the subclass for its element, then copies stroke,
 * fill, thickness and dash style from the shape data onto it when the element is a WPF Shape. Any
 * other element is returned exactly as the subclass built it.
 */
using System.Linq;

using System.Windows;
using System.Windows.Media;
using Shapes = System.Windows.Shapes;
using SellaVan.Common.Drawing;
using SellaVan.Document.Views.Regions.Drawing.Builder;

namespace SellaVan.Document.Views.Regions.Drawing.ShapeBuilders {
    internal abstract class ShapeBuilder<T> : IShapeBuilder where T : IDrawingShape {
        public T Data { get; private set; }
        public DrawingHelper Helper { get; private set; }

        protected ShapeBuilder(T data, DrawingHelper helper) {
            this.Data = data;
            this.Helper = helper;
        }

        public FrameworkElement Get() {
            var element = this.GetInternal();
            // The as cast yields null for elements that are not Shapes, and SetCommonProperties
            // then does nothing.
            this.SetCommonProperties(element as System.Windows.Shapes.Shape);
            return element;
        }

        protected abstract FrameworkElement GetInternal();
        protected void SetCommonProperties(Shapes.Shape shape) {
            if (shape != null) {
                shape.Stroke = this.Data.Stroke;
                shape.Fill = this.Data.Fill;
                shape.StrokeThickness = this.Data.StrokeThickness;
                if (this.Data.StrokeStyle == LineStyle.Dot) {
                    // WPF measures dash lengths in multiples of the stroke thickness, so dividing
                    // keeps the data's dash lengths in drawing units: {4, 2} at thickness 2
                    // becomes {2, 1}.
                    shape.StrokeDashArray = new DoubleCollection(this.Data.StrokeDashArray.Select(d => d / this.Data.StrokeThickness));
                } else if (this.Data.StrokeStyle == LineStyle.Chain) {
                    // A zero-length dash with round caps draws a dot as wide as the stroke,
                    // followed by a gap of StrokeDotSep times the thickness. Other styles leave
                    // the dash settings untouched.
                    shape.StrokeDashCap = PenLineCap.Round;
                    shape.StrokeDashArray = new DoubleCollection() { 0, this.Data.StrokeDotSep };
                }
            }
        }
    }
}
