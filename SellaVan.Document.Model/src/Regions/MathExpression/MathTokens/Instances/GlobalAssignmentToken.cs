/*
 * Leaf token with no children or state of its own; only its IGlobalAssignmentToken type sets it
 * apart.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class GlobalAssignmentToken : MathToken, IGlobalAssignmentToken
    {
        public GlobalAssignmentToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
