using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.UserActions.Actions.MathExpression
{
    /// <summary>
    /// Undoable action on a math expression.
    /// </summary>
    public abstract class ExpressionAction : IUndoableAction
    {
        protected ExpressionAction(IMathExpressionRegion expression)
        {
            Expression = expression;
        }

        /// <summary>
        /// Gets the math expression.
        /// </summary>
        protected IMathExpressionRegion Expression { get; private set; }

        /// <summary>
        /// Gets the editing line of the math expression.
        /// </summary>
        protected IEditingLineToken EditingLine
        {
            get { return Expression.EditingLine; }
        }

        public abstract void Do();

        public abstract void Undo();

        public abstract void Redo();
    }
}
