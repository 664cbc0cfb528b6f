/*
 * Base for growable vertical areas: it extends DynamicContainerArea and sets a
 * VerticalContainerView as Content, which subclasses may replace with their own view.
 */
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    internal abstract class VerticalContainerArea : DynamicContainerArea, IVerticalContainerArea
    {
        protected VerticalContainerArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = new VerticalContainerView();
        }
    }
}
