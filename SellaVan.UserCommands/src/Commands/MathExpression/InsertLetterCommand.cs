using System;
using System.Linq;
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// Command to insert a letter into the current equation.
    /// </summary>
    internal class InsertLetterCommand : IInsertLetterCommand
    {
        /// <summary>Specifies char on position 0, which is a special case because it overlaps with ' (string delimiter)</summary>
        private const char CharTilda = '`'; // \u0060 
        
        /// <summary>
        ///  Array of allowed extra characters.
        /// </summary>
        private static readonly char[] AllowedExtraChars = new[] { '.', ';', '_', '%', '\'', CharTilda };

        /// <summary>
        /// Method that indicates if a char is permitted to be inserted as a token.
        /// </summary>
        /// <param name="c">The char to insert.</param>
        /// <returns>True if the char is permited, false otherwise.</returns>
        public bool IsValidChar(char c)
        {
            return char.IsLetterOrDigit(c) || AllowedExtraChars.Contains(c);
        }

        /// <summary>
        /// The method that executes the command.
        /// </summary>
        /// <param name="c">The char to add as an token.</param>
        public void Execute(char c)
        {
            ICanvasSurface currentDocumentCanvas = MathExpressionHelper.CanvasSurface;
            IMathExpressionRegion expression = MathExpressionHelper.MathExpression;

            // Allow letters only on cross cursor too.
            if (expression == null && !(currentDocumentCanvas.ActiveRegion is ICrossCursorRegion))
            {
                return;
            }

            if (expression != null && expression.EditingLine.IsResultSelected())
            {
                return;
            }

            if (this.IsValidChar(c))
            {
                currentDocumentCanvas.Document.History.Do(new InsertLetterAction(currentDocumentCanvas, TransformChar(c)));
            }
        }

        /// <summary>Transforms character from input to valid character</summary> 
        private static char TransformChar(char inputChar)
        {
            if (inputChar == CharTilda) return '\''; // replace ` with '

            return inputChar;
        }
    }
}
