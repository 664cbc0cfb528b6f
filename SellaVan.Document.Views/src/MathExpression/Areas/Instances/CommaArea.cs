using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    /// <summary>
    /// The separator between function arguments, shown as a comma.
    /// </summary>
    internal sealed class CommaArea : LiteralArea
    {
        public CommaArea(IMathExpressionAreas expression) : base(expression)
        {
            Text = ",";
        }
    }
}
