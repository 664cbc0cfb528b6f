using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    /// <summary>
    /// Stores the editing line when created and when done; undo brings back the first, redo the second.
    /// </summary>
    internal class StoreEditingLineAction : ExpressionAction
    {
        #region Store and restore new size and array

        private IMathToken newInitialPos;

        private IMathToken[] newTokens;

        private bool newInfixPosition;

        #endregion

        #region Store and restore old size and array

        private IMathToken[] oldTokens;

        private IMathToken oldInitialPos;

        private bool oldInfixPosition;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="StoreEditingLineAction"/> class.
        /// </summary>
        /// <param name="expression">The math expression.</param>
        public StoreEditingLineAction(IMathExpressionRegion expression)
            : base(expression)
        {
            // Store old EditingLine
            oldTokens = EditingLine.Tokens.ToArray();
            oldInitialPos = EditingLine.InitialPosition;
            oldInfixPosition = EditingLine.InfixPosition;
        }

        public override void Do()
        {
            // Store new EditingLine
            newTokens = EditingLine.Tokens.ToArray();
            newInfixPosition = EditingLine.InfixPosition;
            newInitialPos = EditingLine.InitialPosition;
        }

        public override void Undo()
        {
            Expression.EditingLine.SetEditingLineTokens(oldInitialPos, oldTokens, oldInfixPosition);
        }

        public override void Redo()
        {
            Expression.EditingLine.SetEditingLineTokens(newInitialPos, newTokens, newInfixPosition);
        }
    }
}
