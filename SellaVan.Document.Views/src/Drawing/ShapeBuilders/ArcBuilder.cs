/*
 * Turns an arc description into a WPF Path that holds one figure with a single elliptical arc
 * segment running from the start point to the end point. X coordinates are used as given, while
 * every Y coordinate first passes through Helper.TransformY.
 */
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;
using SellaVan.Common.Drawing;
using SellaVan.Document.Views.Regions.Drawing.Builder;

namespace SellaVan.Document.Views.Regions.Drawing.ShapeBuilders
{
    class ArcBuilder : ShapeBuilder<IArc>
    {
        public ArcBuilder(IArc data, DrawingHelper helper)
            : base(data, helper) { }

        protected override FrameworkElement GetInternal()
        {
            Path p = new Path()
            {
                Data = new PathGeometry()
                {
                    Figures = 
                    {
                        new PathFigure()
                        {
                            StartPoint = new Point(Data.StartX,Helper.TransformY(Data.StartY)),
                            Segments = 
                            {
                                new ArcSegment()
                                {
                                    // Only the two endpoints' Y values are transformed. The radii,
                                    // rotation and large-arc flag are copied unchanged, and
                                    // IsClockwise chooses between the two sweep directions.
                                    Point = new Point(Data.EndX,Helper.TransformY(Data.EndY)),
                                    Size = new Size(Data.RadiusX, Data.RadiusY),
                                    RotationAngle = Data.RotationAngle ,
                                    SweepDirection = Data.IsClockwise?SweepDirection.Clockwise:SweepDirection.Counterclockwise,
                                    IsLargeArc = Data.IsLargeArc
                                }
                            }
                        }
                    }
                }
            };

            return p;
        }
    }
}
