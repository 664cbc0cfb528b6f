using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    /// <summary>
    /// A bracket typed by the user: a row of areas between an opening and a closing bracket.
    /// </summary>
    public sealed class BracketArea : DynamicContainerArea, IBracketArea
    {
        private const int ClosingBracketPosition = 2;

        private readonly BracketAreaViewC view;

        public BracketArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = view = new BracketAreaViewC();
        }

        protected override Panel ChildrenPanel
        {
            get { return view.InnerContainer; }
        }

        public bool ShowClosingBracket
        {
            set
            {
                // The brackets are drawn by the view's template: opening path, contents, closing path.
                view.ApplyTemplate();
                if (VisualTreeHelper.GetChildrenCount(view) == 0)
                    return;
                var panel = VisualTreeHelper.GetChild(view, 0) as Panel;
                if (panel != null && panel.Children.Count > ClosingBracketPosition)
                    panel.Children[ClosingBracketPosition].Visibility = value ? Visibility.Visible : Visibility.Hidden;
            }
        }
    }
}
