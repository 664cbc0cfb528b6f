/*
 * Shows a fraction as a vertical stack of top container, horizontal bar and bottom container, with
 * the baseline placed at the middle of the bar.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class DivideAreaViewC : UserControl
    {
        public ContentControl TopContainer { get; private set; }

        public ContentControl BottomContainer { get; private set; }

        private Line divLine;

        public DivideAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;
            StackPanel verStackPanel = new StackPanel() { Orientation = Orientation.Vertical, Margin = new Thickness(5, 0, 5, 0) };
            TopContainer = new ContentControl() { Focusable = false };
            BottomContainer = new ContentControl() { Focusable = false };
            // X1 0 to X2 1 with Stretch.Fill spans the stack's width, and the -5 side margins let
            // the bar run 5 units past the content on each side, into the stack panel's own
            // margin.
            divLine = new Line() { StrokeThickness = 1, Stroke = Brushes.Black, StrokeStartLineCap = PenLineCap.Round, StrokeEndLineCap = PenLineCap.Round, Stretch = Stretch.Fill, X1 = 0, X2 = 1, Margin = new Thickness(-5, 0, -5, 0) };            
            verStackPanel.Children.Add(TopContainer);
            verStackPanel.Children.Add(divLine);
            verStackPanel.Children.Add(BottomContainer);
            this.AddChild(verStackPanel);
        }

        protected override Size MeasureOverride(Size constraint)
        {   
            var result = base.MeasureOverride(constraint);       
            // Bottom height plus half the bar height: a bottom part 16 tall under a 1-unit bar
            // gives a baseline of 16.5.
            HorizontalContainerView.SetBaseLine(this, BottomContainer.DesiredSize.Height + (divLine.DesiredSize.Height/2));            
            return result;
        }
    }
}
