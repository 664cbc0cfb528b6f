/*
 * Shows its content between a pair of round brackets that stretch with it. The constructor makes a
 * HorizontalContainerView the content and builds, in code, a control template whose horizontal
 * StackPanel holds a left bracket path, a ContentPresenter bound to Content, and a right bracket
 * path. MeasureOverride then passes the inner container's baseline up to this control, so an
 * enclosing horizontal container can align the bracketed group with its neighbours.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class BracketAreaViewC : ContentControl
    {
        public HorizontalContainerView InnerContainer { get; private set; }

        public BracketAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;
            InnerContainer = new HorizontalContainerView();
            ControlTemplate controlTemplate = new ControlTemplate();
            // AddChild on a ContentControl sets Content, so the inner container is what the
            // template's ContentPresenter shows.
            this.AddChild(InnerContainer);
            //Path1
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            // Left bracket: from (2, 0) a quarter arc of radius 2 to (0, 2), a straight line down
            // to (0, 10), then another arc to (2, 12), giving an opening bracket 2 wide and 12
            // tall.
            pathFigure.StartPoint = new Point(2, 0);
            pathFigure.IsClosed = false;
            ArcSegment arcSegment = new ArcSegment() { Size = new Size(2, 2), Point = new Point(0, 2), SweepDirection=SweepDirection.Counterclockwise };
            LineSegment lineSegment = new LineSegment(){Point = new Point(0, 10)};
            ArcSegment arcSegment2 = new ArcSegment(){Size = new Size(2,2), Point = new Point(2, 12), SweepDirection = SweepDirection.Counterclockwise};
            PathSegmentCollection pathSegmentCollection = new PathSegmentCollection() { arcSegment, lineSegment, arcSegment2 };
            pathFigure.Segments = pathSegmentCollection;
            PathFigureCollection pathFigureCollection = new PathFigureCollection();
            pathFigureCollection.Add(pathFigure);
            pathGeometry.Figures = pathFigureCollection;            
            FrameworkElementFactory factoryPath = new FrameworkElementFactory(typeof(Path));
            factoryPath.SetValue(Path.DataProperty, pathGeometry);
            factoryPath.SetValue(Path.StrokeProperty, Brushes.Black);
            // Stretch.Fill scales the 12-unit-tall figure to the height the StackPanel gives it,
            // so the bracket grows with tall content.
            factoryPath.SetValue(Shape.StretchProperty, Stretch.Fill);

            //ContentControl
            FrameworkElementFactory factoryContentControl = new FrameworkElementFactory(typeof(ContentPresenter));            
            // The template binding ties the presenter to this control's Content, so content set
            // later still appears between the brackets.
            TemplateBindingExtension binding=new TemplateBindingExtension(ContentControl.ContentProperty);
            factoryContentControl.SetValue(ContentPresenter.ContentProperty,binding);            
            
            //Path2
            PathGeometry pathGeometry2 = new PathGeometry();
            PathFigure pathFigure2 = new PathFigure();
            // Right bracket mirrors the left: clockwise arcs from (0, 0) out to x 2, down to y 10,
            // and back to (0, 12).
            pathFigure2.StartPoint = new Point(0, 0);
            pathFigure2.IsClosed = false;
            ArcSegment arcSegment_2 = new ArcSegment() { Size = new Size(2, 2), Point = new Point(2, 2), SweepDirection = SweepDirection.Clockwise };
            LineSegment lineSegment_2 = new LineSegment(){Point = new Point(2, 10)};
            ArcSegment arcSegment2_2 = new ArcSegment(){Size = new Size(2,2), Point = new Point(0, 12), SweepDirection = SweepDirection.Clockwise};
            PathSegmentCollection pathSegmentCollection2 = new PathSegmentCollection() { arcSegment_2, lineSegment_2, arcSegment2_2 };
            pathFigure2.Segments = pathSegmentCollection2;
            PathFigureCollection pathFigureCollection2 = new PathFigureCollection();
            pathFigureCollection2.Add(pathFigure2);
            pathGeometry2.Figures = pathFigureCollection2;          
            FrameworkElementFactory factoryPath_2 = new FrameworkElementFactory(typeof(Path));
            factoryPath_2.SetValue(Path.DataProperty, pathGeometry2);
            factoryPath_2.SetValue(Path.StrokeProperty, Brushes.Black); 
            factoryPath_2.SetValue(Shape.StretchProperty, Stretch.Fill); 
             
            //Stackpanel             

            FrameworkElementFactory factoryStackPanel = new FrameworkElementFactory(typeof(StackPanel));
            factoryStackPanel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            factoryStackPanel.AppendChild(factoryPath);
            factoryStackPanel.AppendChild(factoryContentControl);
            factoryStackPanel.AppendChild(factoryPath_2);
            controlTemplate.VisualTree = factoryStackPanel;
            Template = controlTemplate;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            var result = base.MeasureOverride(constraint);
            // The baseline is copied after base measuring, because the inner container only has
            // its baseline once it has been measured.
            HorizontalContainerView.SetBaseLine(this, HorizontalContainerView.GetBaseLine(InnerContainer));
            return result;
        }
    }
}
