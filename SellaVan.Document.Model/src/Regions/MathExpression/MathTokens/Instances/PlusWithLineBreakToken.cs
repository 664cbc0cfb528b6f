/*
 * Adds no members to VerticalContainerToken; its children are managed entirely by the dynamic
 * container base, and only its type distinguishes it.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class PlusWithLineBreakToken : VerticalContainerToken, IPlusWithLineBreakToken
    {
        public PlusWithLineBreakToken(IExpressionManager manager)
            : base(manager)
        {

        }
    }
}
