/*
 * Leaf token with no children or state; only its IAssignmentToken type distinguishes it from other
 * MathToken leaves.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class AssignmentToken : MathToken, IAssignmentToken
    {
        public AssignmentToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
