/*
 * Lays out a base element followed by a bracketed, shrunken group. The variable container sits at
 * the bottom of a horizontal row, and a panel at the top holds angle-bracket paths around the
 * column container, which is scaled on both axes by ColumnScale. Measuring reserves height for
 * both parts, takes the baseline from the variable content, and resets ColumnScale to 1 on each
 * ColumnAreaViewC found inside the column content, so only the outermost one shrinks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class ColumnAreaViewC : UserControl
    {
        /// <summary>
        /// The default 0.7 shrinks the bracketed column to 70% in both directions, through the
        /// transform bound to this value.
        /// </summary>
        public static readonly DependencyProperty ColumnScaleProperty
            = DependencyProperty.Register("ColumnScale", typeof (Double), typeof (ColumnAreaViewC),
                                          new PropertyMetadata(0.7));

        public double ColumnScale
        {
            get { return (Double) GetValue(ColumnScaleProperty); }
            set { SetValue(ColumnScaleProperty, value); }
        }

        private ContentControl variableContainer;

        public ContentControl VariableContainer
        {
            get { return variableContainer; }
        }

        private ContentControl columnContainer;

        public ContentControl ColumnContainer
        {
            get { return columnContainer; }
        }

        public ColumnAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;
            StackPanel majorPanel = new StackPanel {Orientation = Orientation.Horizontal};
            variableContainer = new ContentControl {VerticalAlignment = VerticalAlignment.Bottom, Focusable = false};
            StackPanel columnPanel = new StackPanel()
                                         {
                                             VerticalAlignment = VerticalAlignment.Top,
                                             Orientation = Orientation.Horizontal,
                                             Focusable = false
                                         };
            //Left bracket
            StreamGeometry brkLCGeometry = new StreamGeometry();
            using (StreamGeometryContext brkLCGeometryContext = brkLCGeometry.Open())
            {
                // The left bracket is an open, unfilled figure pointing left in a 4 by 8 box: from
                // (3.5, 0.5) to the tip (0.5, 4) and back to (3.5, 7.5); Stretch.Fill then scales
                // it to the row height.
                brkLCGeometryContext.BeginFigure(new Point(3.5, 0.5), false, false);
                brkLCGeometryContext.LineTo(new Point(0.5, 4.0), true, true);
                brkLCGeometryContext.LineTo(new Point(3.5, 7.5), true, true);
            }
            brkLCGeometry.Freeze();
            Path brkLeftCurve = new Path
                                    {
                                        Stroke = Brushes.Black,
                                        StrokeThickness = 1,
                                        StrokeStartLineCap = PenLineCap.Round,
                                        StrokeEndLineCap = PenLineCap.Round,
                                        Stretch = Stretch.Fill,
                                        Data = brkLCGeometry
                                    };

            //Right bracket
            StreamGeometry brkRCGeometry = new StreamGeometry();
            using (StreamGeometryContext brkRCGeometryContext = brkRCGeometry.Open())
            {
                // The right bracket mirrors it, with its tip at (3.5, 4).
                brkRCGeometryContext.BeginFigure(new Point(0.5, 0.5), false, false);
                brkRCGeometryContext.LineTo(new Point(3.5, 4), true, true);
                brkRCGeometryContext.LineTo(new Point(0.5, 7.5), true, true);
            }
            //Freeze the geometry (make it unmodifiable) for a slight performance boost.
            brkRCGeometry.Freeze();
            //Path2
            Path brkRightCurve = new Path
                                     {
                                         Stroke = Brushes.Black,
                                         StrokeThickness = 1,
                                         StrokeStartLineCap = PenLineCap.Round,
                                         StrokeEndLineCap = PenLineCap.Round,
                                         Stretch = Stretch.Fill,
                                         Data = brkRCGeometry
                                     };
            ScaleTransform columnScaleTransform = new ScaleTransform();
            // Binding ScaleX and ScaleY to ColumnScale with this control as source rescales the
            // column whenever the property changes; as a LayoutTransform, the scaled size is what
            // layout measures.
            BindingOperations.SetBinding(columnScaleTransform, ScaleTransform.ScaleXProperty,
                                         new Binding("ColumnScale"){Source = this});
            BindingOperations.SetBinding(columnScaleTransform, ScaleTransform.ScaleYProperty,
                                         new Binding("ColumnScale"){Source = this});
            columnContainer = new ContentControl {Focusable = false, LayoutTransform = columnScaleTransform};
            majorPanel.Children.Add(variableContainer);
            majorPanel.Children.Add(columnPanel);
            columnPanel.Children.Add(brkLeftCurve);
            columnPanel.Children.Add(columnContainer);
            columnPanel.Children.Add(brkRightCurve);
            Content = majorPanel;
        }

        private static void UpdateColumnScale(ColumnAreaViewC parentView)
        {
            // When the column container is empty, nothing is reset.
            if (parentView.columnContainer.HasContent)
            {
                var childrenOfType = HorizontalContainerView.GetChildrenOfType<ColumnAreaViewC>(parentView.columnContainer.Content as DependencyObject);
                foreach (var child in childrenOfType)
                {
                    // Nested columns get full size relative to their parent, so scaling does not
                    // compound: with the default 0.7, a column inside a column stays at 0.7
                    // overall instead of 0.49. The recursion then treats that child's own column
                    // the same way.
                    child.ColumnScale = 1;                    
                    UpdateColumnScale(child);                    
                }
            }
        }        

        protected override Size MeasureOverride(Size constraint)
        {            
            Size result = base.MeasureOverride(constraint);
            var variableContainerDesiredSize = variableContainer.DesiredSize;            
            // Height must cover 70% of the variable's height plus the full column height; for a
            // variable 20 tall and a column 10 tall, maxHeight is 24, which replaces any smaller
            // measured height.
            double maxHeight = variableContainerDesiredSize.Height * 0.7 + columnContainer.DesiredSize.Height;
            if (maxHeight > result.Height)
            {
                result.Height = maxHeight;
            }
            double variableContainerBaseline = HorizontalContainerView.GetBaseLineInternal(variableContainer.Content as FrameworkElement);
            HorizontalContainerView.SetBaseLine(this, variableContainerBaseline);
            UpdateColumnScale(this);
            return result;
        }
    }
}
