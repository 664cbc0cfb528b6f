/*
 * Builds one assignment insertion step for a new local-assignment token.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class LocalAssignmentAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public LocalAssignmentAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            // The token comes from the expression's own factories and is requested each time the
            // algorithm is built.
            BuildAction(new InsertAssignmentOperation(expression, expression.Create.Get<ILocalAssignmentTokenFactory>().New()));
        }
    }
}
