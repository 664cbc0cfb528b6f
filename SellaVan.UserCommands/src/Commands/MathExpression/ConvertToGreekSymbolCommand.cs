using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Surface;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// Command that converts a letter to a greek symbol.
    /// </summary>
    internal class ConvertToGreekSymbolCommand: IConvertToGreekSymbolCommand
    {
        /// <summary>
        /// Executes the convert command.
        /// </summary>
        public void Execute()
        {
            ICanvasSurface canvas = MathExpressionHelper.CanvasSurface;
            IMathExpressionRegion expression = MathExpressionHelper.MathExpression;

            // Get the current editing line from the expression
            IEditingLineToken editingLine = expression.EditingLine;
            // if the editing line is a result line
            if (editingLine.IsResultSelected())
            {
                // do nothing
                return;
            }

            // if the editing line contains something other than one token
            if (editingLine.Tokens.Count != 1 ||
                // and the token it contains is not of kind SymbolToken and TextToken
                !(editingLine.Tokens[0] is ISymbolToken || editingLine.Tokens[0] is ITextToken))
            {
                //do nothing
                return;
            }

            ISymbolToken symbolToken;
            if (editingLine.Tokens[0] is ITextToken)
            {
                ITextToken textToken = editingLine.Tokens[0] as ITextToken;

                symbolToken = editingLine.InfixPosition ? textToken.Tokens[0] as ISymbolToken :
                                                          textToken.Tokens[textToken.Count - 1] as ISymbolToken;
            }
            else
            {
                symbolToken = editingLine.Tokens[0] as ISymbolToken;
            }

            if (symbolToken == null)
            {
                return;
            }

            canvas.Document.History.Do(new GreekSymbolAction(expression, symbolToken));
        }
    }
}
