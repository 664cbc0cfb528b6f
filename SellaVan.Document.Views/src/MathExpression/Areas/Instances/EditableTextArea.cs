/*
 * Concrete LiteralArea with no added behaviour; the container areas here seed each slot with one.
 */
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class EditableTextArea : LiteralArea
    {

        public EditableTextArea(IMathExpressionAreas expression) : base(expression)
        {
        }
    }
}
