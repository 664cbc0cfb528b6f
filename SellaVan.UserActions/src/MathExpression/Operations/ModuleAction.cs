/*
 * Wraps the editing line of a math expression in a new module token built by the expression's own
 * token factory. The insertion is handed to InsertUnaryContainerOperation, which is this meta
 * action's only step.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class ModuleAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public ModuleAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new InsertUnaryContainerOperation(expression, expression.Create.Get<Common.Regions.MathExpression.MathTokens.Factories.IModuleTokenFactory>().New()));
        }
    }
}
