/*
 * Leaf token with no children or state of its own; only its ILocalAssignmentToken type sets it
 * apart.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class LocalAssignmentToken : MathToken, ILocalAssignmentToken
    {
        public LocalAssignmentToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
