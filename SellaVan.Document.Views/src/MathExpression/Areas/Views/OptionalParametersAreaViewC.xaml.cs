/*
 * Wraps arbitrary content between two mirrored curved strokes drawn by paths, so optional
 * parameters appear enclosed in brace-like marks. The constructor makes a ContentControl, exposed
 * as Container, this control's content, and replaces the template with a horizontal StackPanel
 * holding the opening path, a ContentPresenter and the closing path. Callers put the actual
 * expression view into Container. During measure the control passes the baseline obtained for that
 * inner view to itself, so a surrounding row can align it.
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
    public class OptionalParametersAreaViewC : ContentControl
    {
		#region properties

        //-------------------Container-------------------
        public ContentControl Container { get; private set; }

        #endregion

        public OptionalParametersAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            Container = new ContentControl();
            // The template is built in code with FrameworkElementFactory and is assigned to
            // Template only at the end of the constructor, after its whole visual tree has been
            // attached.
            var template = new ControlTemplate();

            // AddChild makes Container the Content; the template's ContentPresenter shows it
            // through a template binding, so Container ends up between the two strokes.
            AddChild(Container);
            // Opening
            var openingPath = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        StartPoint = new Point(4, 0),
                        IsClosed = false,
                        Segments = new PathSegmentCollection
                        {
                            new BezierSegment 
                            {
                                Point1 = new Point(0.5, 1.5), 
                                Point2 = new Point(4, 4), 
                                Point3 = new Point(1, 5.5)
                            },
                            new BezierSegment 
                            {
                                Point1 = new Point(4, 6), 
                                Point2 = new Point(0.5, 9.5), 
                                Point3 = new Point(4, 11)
                            },
                        } 
                    }
                }    
            };

            var openingFactory = new FrameworkElementFactory(typeof(Path));
            openingFactory.SetValue(Path.DataProperty, openingPath);
            openingFactory.SetValue(Shape.StrokeProperty, Brushes.Black);
            // Stretch.Fill scales the roughly 4 by 11 unit curve to whatever box the StackPanel
            // arranges the path in, so the stroke grows with the height of the content instead of
            // staying 11 units tall.
            openingFactory.SetValue(Shape.StretchProperty, Stretch.Fill);

            // Closing

            var closingPath = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        StartPoint = new Point(0, 0),
                        IsClosed = false,
                        Segments = new PathSegmentCollection
                        {
                            new BezierSegment 
                            {
                                Point1 = new Point(3.5, 1.5), 
                                Point2 = new Point(0, 4), 
                                Point3 = new Point(3, 5.5)
                            },
                            new BezierSegment 
                            {
                                Point1 = new Point(0, 6), 
                                Point2 = new Point(3.5, 9.5), 
                                Point3 = new Point(0, 11)
                            },
                        } 
                    }
                }    
            };

            var contentFactory = new FrameworkElementFactory(typeof(ContentPresenter));
            // The template binding ties the presenter to this control's Content, which is
            // Container.
            contentFactory.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(ContentProperty));


            var closingFactory = new FrameworkElementFactory(typeof(Path));
            closingFactory.SetValue(Path.DataProperty, closingPath);
            closingFactory.SetValue(Shape.StrokeProperty, Brushes.Black);
            // Same styling as the opening path; the closing geometry is the opening one with each
            // x replaced by 4 - x, so the two strokes face each other.
            closingFactory.SetValue(Shape.StretchProperty, Stretch.Fill);

            var stackPanelFactory = new FrameworkElementFactory(typeof(StackPanel));
            stackPanelFactory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            stackPanelFactory.AppendChild(openingFactory);
            stackPanelFactory.AppendChild(contentFactory);
            // Child order sets the visual order from left to right: opening stroke, content,
            // closing stroke.
            stackPanelFactory.AppendChild(closingFactory);


            template.VisualTree = stackPanelFactory;
            Template = template;
        }


        #region overrides

        protected override Size MeasureOverride(Size constraint)
        {
            // Base measurement runs first, so the inner content has a current desired size before
            // its baseline is read.
            var desiredSize = base.MeasureOverride(constraint);
            // If Container has no content, or its content is not a UIElement, the container itself
            // is passed, so the call always gets a non-null element.
            HorizontalContainerView.SetBaseLine(this, 
                    HorizontalContainerView.GetBaseLineInternal(Container.Content as UIElement ?? Container));
           
            return desiredSize;
        }

        #endregion
    }
}
