/*
 * Builds a WPF Rectangle from two opposite corners given in either order and places it on a Canvas
 * by its top-left corner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using SellaVan.Common.Drawing;
using SellaVan.Document.Views.Regions.Drawing.Builder;

namespace SellaVan.Document.Views.Regions.Drawing.ShapeBuilders
{
    class RectangleBuilder : ShapeBuilder<IRectangle>
    {
        public RectangleBuilder(IRectangle data, DrawingHelper helper)
            : base(data, helper) { }

        protected override FrameworkElement GetInternal()
        {
            // Y values are transformed before the differences and minimums are taken, so the
            // result holds whichever way TransformY orders them. For example, X1 = 5 and X2 = 2
            // give a width of 3 and a left edge of 2.
            Rectangle rect = new Rectangle()
            {
                Width = Math.Abs(Data.X1 - Data.X2),
                Height = Math.Abs(Helper.TransformY(Data.Y1) - Helper.TransformY(Data.Y2)),
            };

            Canvas.SetLeft(rect, Math.Min(Data.X1, Data.X2));
            Canvas.SetTop(rect, Math.Min(Helper.TransformY(Data.Y1), Helper.TransformY(Data.Y2)));

            return rect;
        }
    }
}
