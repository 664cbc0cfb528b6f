/*
 * Builds one binary-container insertion step around a new column token.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class ColumnAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public ColumnAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            // The column token comes from the expression's own factories and is requested each
            // time the algorithm is built.
            BuildAction(new InsertBinaryContainerOperation(expression, expression.Create.Get<IColumnTokenFactory>().New()));
        }
    }
}
