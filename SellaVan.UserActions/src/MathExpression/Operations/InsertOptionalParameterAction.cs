/*
 * Builds one unary-container insertion step for a new optional-parameters token.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class InsertOptionalParameterAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public InsertOptionalParameterAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            // The token comes from the expression's own factories and is requested each time the
            // algorithm is built.
            BuildAction(new InsertUnaryContainerOperation(expression, expression.Create.Get<IOptionalParametersTokenFactory>().New()));
        }
    }
}
