/*
 * Builds one unary-container insertion step for a new product token.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class ProductAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public ProductAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            var productToken = expression.Create.Get<IProductTokenFactory>().New();
            // The product's Body is passed along with the token itself, while the column and
            // optional-parameter operations pass only the token.
            BuildAction(new InsertUnaryContainerOperation(expression, productToken, productToken.Body));
        }
    }
}
