/*
 * Shows one editable child inside an EvaluationResultAreaViewC, and a double-click on it runs
 * number formatting. ReplaceControlAtIndex ignores the index and sets the control as the Child of
 * the view's InnerContent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UI.Wpf.UserCommands.Containers;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class EvaluationResultArea : StaticContainerArea
    {
        public EvaluationResultArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = new EvaluationResultAreaViewC();
            this.Areas.Add(new EditableTextArea(expression));
            this.Content.MouseLeftButtonDown += this.Content_MouseLeftButtonDown;
        }

        private void Content_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The handler skips single clicks and cases where FormatNumber cannot run. It executes
            // the command on this area only for a double-click it can run, then marks the event
            // handled.
            if (e.ClickCount != 2 || !ContextMenuContainer.FormatNumber.CanExecute(this))
                return;
            ContextMenuContainer.FormatNumber.Execute(this);
            e.Handled = true;
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            ((EvaluationResultAreaViewC) this.Content).InnerContent.Child = control;
        }
    }
}
