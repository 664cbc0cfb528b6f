/*
 * Appends one result token to the expression's container, and skips the add when a result token is
 * already present. The token created by Do is kept, so Undo and Redo remove and re-add that same
 * instance.
 */
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

namespace SellaVan.UserActions.Actions.MathExpression
{
    class EvaluationAction : ExpressionAction
    {
        private IResultToken evaluationResult;

        public EvaluationAction(IMathExpressionRegion expression) : 
            base(expression)
        {
        }

        public override void Do()
        {
            // When a result token already exists, evaluationResult stays null and both Undo and
            // Redo do nothing.
            if (Expression.TokenContainer.Tokens.FirstOrDefault(token => (token is IResultToken)) != null)
                return;

            evaluationResult = Expression.Create.Get<IResultTokenFactory>().New();
            (Expression.TokenContainer as IDynamicContainerToken).Add(evaluationResult);
        }

        public override void Undo()
        {
            if (evaluationResult != null)
            {
                (Expression.TokenContainer as IDynamicContainerToken).Remove(evaluationResult);
            }
        }

        public override void Redo()
        {
            if (evaluationResult != null)
            {
                (Expression.TokenContainer as IDynamicContainerToken).Add(evaluationResult);
            }
        }
    }
}
