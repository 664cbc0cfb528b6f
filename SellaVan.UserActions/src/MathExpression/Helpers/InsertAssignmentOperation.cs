/*
 * Wraps the insertion of an assignment operator token in its own composite action, whose only step
 * is the general binary-operation insertion, so assignments take exactly the same insertion path
 * as other binary operators.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    internal class InsertAssignmentOperation : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;
        private readonly IMathToken operation;

        public InsertAssignmentOperation(IMathExpressionRegion expression, IMathToken operation)
        {
            this.expression = expression;
            this.operation = operation;
        }

        protected override void BuildAlgorithm()
        {
            this.BuildAction(new InsertBinaryOperation(expression, operation));
        }
    }
}
