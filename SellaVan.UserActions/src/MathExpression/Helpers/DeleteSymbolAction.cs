/*
 * Removes one symbol from its text token and moves the editing line to the position before it. A
 * StoreEditingLineAction is created before the edit and its Do runs after it. Undo and Redo then
 * call its Redo and Undo around the structural change to switch the editing line between its
 * states.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    class DeleteSymbolAction : ExpressionAction
    {
        private ITextToken parent;
        private ISymbolToken Symbol { get; set; }
        private StoreEditingLineAction storeEditingLine;
        private int index;

        public DeleteSymbolAction(IMathExpressionRegion expression, ISymbolToken symbol)
            : base(expression)
        {
            Symbol = symbol;
            parent = Symbol.Parent as ITextToken;
        }

        public override void Do()
        {
            storeEditingLine = new StoreEditingLineAction(Expression);

            // The index is captured before removal so that Undo can reinsert the symbol at the
            // same place.
            index = Symbol.IndexOfThis;
            var infixPosition = EditingLine.InfixPosition;

            // The previous position is looked up while the symbol is still in its parent;
            // ValidateSelection then adjusts it after the removal.
            var previous = Symbol.PreviousToken(ref infixPosition);
            parent.Remove(Symbol);
            previous = previous.ValidateSelection(ref infixPosition);
            Expression.EditingLine.SetEditingLineTokens(previous, infixPosition);

            storeEditingLine.Do();

        }

        public override void Undo()
        {
            // The steps are the reverse of Do: editing-line state first, then reinsertion at the
            // saved index, then the stored state is restored.
            storeEditingLine.Redo();
            parent.Insert(index, Symbol);
            storeEditingLine.Undo();
        }

        public override void Redo()
        {
            storeEditingLine.Undo();
            parent.Remove(Symbol);
            storeEditingLine.Redo();
        }
    }
}
