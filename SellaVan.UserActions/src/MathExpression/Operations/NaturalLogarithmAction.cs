/*
 * Wraps the editing line of a math expression in a function named ln, handing the whole edit to
 * InsertFunctionAction as the only step of this meta action.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class NaturalLogarithmAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public NaturalLogarithmAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new InsertFunctionAction(expression, "ln"));
        }
    }
}
