/*
 * Draws a single V-shaped stroke as a Shape whose geometry is built once in the constructor and
 * returned on every DefiningGeometry request.
 */
#region Using-Anweisungen
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
#endregion

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class OrAreaViewC : Shape
    {
        #region fields
        private Geometry geometry;
        #endregion

        #region constructor
        public OrAreaViewC()
        {

            // Add some padding around the symbol
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;
            this.Stroke = Brushes.Black;
            this.StrokeThickness = 1;
            this.StrokeStartLineCap = PenLineCap.Round;
            this.StrokeEndLineCap = PenLineCap.Round;
            // The geometry is created after the stroke settings and kept in a field, so the path
            // is not rebuilt on each layout pass.
            geometry = CreateGeometry();
        }
        #endregion


        #region overrides
        protected override Geometry DefiningGeometry
        {
            get { return geometry; }
        }

        #endregion

        #region methods
        private Geometry CreateGeometry()
        {
            var geometry = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        // Coordinates start at 0.5 because the 1-unit stroke extends 0.5 on each
                        // side of the line, so the ink begins at 0; the two segments meet at (4,
                        // 7), giving a V that is 7 units wide between its endpoints.
                        StartPoint = new Point(0.5, 0.5),
                        Segments = new PathSegmentCollection
                        {      
                            new LineSegment(new Point(4, 7),true) ,
                            new LineSegment(new Point(7.5, 0.5),true),                            
                        }
                    }
                }
            };
            return geometry;
        }
        #endregion
    }
}
