/*
 * Growable vertical area that shows each child on its own line. Every added control is wrapped in
 * a new PlusWithLineBreakAreaLineView inserted at the same index in the view, and removal finds
 * that wrapper again by its content. The constructor replaces the VerticalContainerView set by the
 * base class with a PlusWithLineBreakAreaView.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Document.Views.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class PlusWithLineBreakArea : VerticalContainerArea
    {
        private readonly PlusWithLineBreakAreaView view;

        public PlusWithLineBreakArea(IMathExpressionAreas expression) : base(expression)
        {
            view = new PlusWithLineBreakAreaView();
            this.Content = view;
        }

        protected override void AddControlAtIndex(int index, FrameworkElement control)
        {
            UserControl viewArea = CreateViewArea(control);
            view.Children.Insert(index, viewArea);
        }

        protected override void RemoveControl(FrameworkElement control)
        {
            UserControl viewArea = GetViewArea(control);
            view.Children.Remove(viewArea);
        }

        private static UserControl CreateViewArea(FrameworkElement control)
        {
            return new PlusWithLineBreakAreaLineView { valueContainer = { Content = control } };
        }

        /// <summary>
        /// Matches the control by reference against each line's valueContainer.Content; it returns
        /// null when no line holds it.
        /// </summary>
        private UserControl GetViewArea(FrameworkElement control)
        {
            return view.Children.OfType<PlusWithLineBreakAreaLineView>().FirstOrDefault(child => child.valueContainer.Content == control);
        }
    }
}
