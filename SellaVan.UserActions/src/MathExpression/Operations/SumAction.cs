/*
 * Creates a sum token through the expression's factory and hands it to
 * InsertUnaryContainerOperation. Its Body is passed as an explicit target container, which the
 * module operation leaves unspecified.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class SumAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public SumAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            var sumToken = expression.Create.Get<Common.Regions.MathExpression.MathTokens.Factories.ISumTokenFactory>().New();
            BuildAction(new InsertUnaryContainerOperation(expression, sumToken, sumToken.Body));
        }
    }
}
