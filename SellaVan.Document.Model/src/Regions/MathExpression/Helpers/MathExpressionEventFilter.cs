using System.Collections.Generic;
using System.Windows.Input;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Document.Views.Helpers;

namespace SellaVan.Document.Model.Regions.MathExpression.Helpers
{
    /// <summary>
    /// Sends the keys typed on the canvas to the active math expression: editing keys while an
    /// expression is active, characters also at the cross cursor (where they start a new expression).
    /// </summary>
    internal class MathExpressionEventFilter
    {
        /// <summary>
        /// Characters typed as operations.
        /// </summary>
        private static readonly Dictionary<char, Operation> OperationKeys = new Dictionary<char, Operation>
                                                                            {
                                                                                {'+', Operation.Plus},
                                                                                {'-', Operation.Minus},
                                                                                {'*', Operation.Multiply},
                                                                                {'/', Operation.Divide},
                                                                                {',', Operation.Comma},
                                                                                {'^', Operation.Exponent},
                                                                                {'[', Operation.Power},
                                                                                {'(', Operation.OpenBracket},
                                                                                {')', Operation.CloseBracket},
                                                                                {'\\', Operation.SquareRoot},
                                                                                {':', Operation.Assignment},
                                                                                {'←', Operation.Assignment},
                                                                                {'~', Operation.GlobalAssignment},
                                                                                {'=', Operation.Evaluation},
                                                                                {'<', Operation.LessThan},
                                                                                {'>', Operation.GreaterThan},
                                                                                {'≤', Operation.LessThanOrEqual},
                                                                                {'≥', Operation.GreaterThanOrEqual},
                                                                                {'≠', Operation.NotEqual},
                                                                                {'¬', Operation.NotSign},
                                                                            };

        private readonly ICanvasSurface canvasSurface;

        /// <summary>
        /// Initializes a new instance of the <see cref="MathExpressionEventFilter"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        internal MathExpressionEventFilter(ICanvasSurface owner)
        {
            canvasSurface = owner;
        }

        /// <summary>
        /// Handles the <see cref="E:KeyDown" /> event.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs" /> instance containing the event data.</param>
        public void KeyDown(KeyEventArgs e)
        {
            if (!(canvasSurface.ActiveRegion is IMathExpressionRegion))
            {
                return;
            }

            var commands = FactoryLibrary.Factory<IMathExpressionCommandFactory>();

            // check if pressed key is arrow key (Home and End included)
            if (RegionConstants.ArrowKeysDirections.ContainsKey(e.Key))
            {
                var editingLine = ((IMathExpressionRegion)canvasSurface.ActiveRegion).EditingLine;
                var first = editingLine.Tokens.First;
                var last = editingLine.Tokens.Last;
                bool infixPosition = editingLine.InfixPosition;

                commands.ArrowKeys.Execute(RegionConstants.ArrowKeysDirections[e.Key]);

                // At the edge of the expression the editing line stays where it is: the arrow is
                // left to the cross-cursor filter, which moves out of the expression.
                e.Handled = e.Key == Key.Home || e.Key == Key.End || first != editingLine.Tokens.First
                            || last != editingLine.Tokens.Last || infixPosition != editingLine.InfixPosition;
                return;
            }

            if (Keyboard.Modifiers == ModifierKeys.None)
            {
                switch (e.Key)
                {
                    case Key.Back:
                        commands.Backspace.Execute();
                        e.Handled = true;
                        break;
                    case Key.Delete:
                        commands.Delete.Execute();
                        e.Handled = true;
                        break;
                    case Key.Insert:
                        commands.ToggleInsertionLine.Execute();
                        e.Handled = true;
                        break;
                }
            }

            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.G)
            {
                commands.ConvertToGreekSymbol.Execute();
                e.Handled = true;
            }

            // Ctrl+Enter breaks a sum over lines: a plus with a line break.
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.Return)
            {
                commands.InsertOperation.Execute(Operation.PlusWithLineBreak);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the <see cref="TextInput" /> event.
        /// </summary>
        /// <param name="e">The <see cref="TextCompositionEventArgs"/> instance containing the event data.</param>
        public void TextInput(TextCompositionEventArgs e)
        {
            bool expressionActive = canvasSurface.ActiveRegion is IMathExpressionRegion;
            if (string.IsNullOrEmpty(e.Text) || !(expressionActive || canvasSurface.ActiveRegion is ICrossCursorRegion))
            {
                return;
            }

            var commands = FactoryLibrary.Factory<IMathExpressionCommandFactory>();
            char c = e.Text[0];

            // Control characters (backspace, return, escape) are handled as keys.
            if (char.IsControl(c))
            {
                return;
            }

            if (c == ' ')
            {
                // At the cross cursor the space moves the cursor; inside a string it is a character.
                if (expressionActive)
                {
                    if (IsInString(((IMathExpressionRegion)canvasSurface.ActiveRegion).EditingLine))
                    {
                        commands.InsertString.Execute(c);
                    }
                    else
                    {
                        commands.Spacebar.Execute();
                    }
                    e.Handled = true;
                }
                return;
            }

            if (c == '"')
            {
                // At the cross cursor the double quote starts a text region.
                if (!expressionActive)
                {
                    return;
                }
                commands.CreateString.Execute();
            }
            else if (OperationKeys.ContainsKey(c))
            {
                commands.InsertOperation.Execute(OperationKeys[c]);
            }
            else if (commands.InsertLetter.IsValidChar(c))
            {
                commands.InsertLetter.Execute(c);
            }
            else
            {
                commands.InsertString.Execute(c);
            }

            e.Handled = true;
        }

        private static bool IsInString(IEditingLineToken editingLine)
        {
            var parent = editingLine.Tokens.Count == 1 ? editingLine.Tokens[0].Parent : null;
            return parent != null && (parent is IStringToken || parent.Parent is IStringToken);
        }
    }
}
