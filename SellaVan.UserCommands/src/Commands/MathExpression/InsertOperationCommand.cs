using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserActions.Actions.MathText;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;
using SellaVan.Common.Regions.MathText;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// A Command corresponding to pressing the Operation keys.
    /// </summary>
    internal class InsertOperationCommand : RegionLockedCommand, IInsertOperationCommand
    {
        /// <summary>
        /// A dictionary of operation types and their corresponding characters
        /// </summary>
        private static readonly Dictionary<Operation, char> OperationChars = new Dictionary<Operation, char>
                                                                               {
                                                                                   {Operation.Plus, '+'},
                                                                                   {Operation.Minus, '-'},
                                                                                   {Operation.FrontSlash, '/'},
                                                                                   {Operation.Multiplication, '*'},
                                                                                   {Operation.Equal, '='},
                                                                                   {Operation.LessThan, '<'},
                                                                                   {Operation.GreaterThan, '>'},
                                                                                   {Operation.LessThanOrEqual, '≤'},
                                                                                   {Operation.GreaterThanOrEqual, '≥'},
                                                                                   {Operation.NotEqual, '≠'},
                                                                                   {Operation.NotSign, '¬'},
                                                                                    {Operation.StartCurlyBracket,'{'},
                                                                                    {Operation.Assignment,'←'},
                                                                               };
        /// <summary>
        /// Initializes a new instance of the InsertOperationCommand class.
        /// </summary>
        public InsertOperationCommand()
        {
            if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null)
            {
            TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().Operation());
            }
        }

        /// <summary>
        /// Executes the operation command.
        /// </summary>
        /// <param name="operation">The type operation that should be added in the expression.</param>
        public void Execute(Operation operation)
        {
            ICanvasSurface currentDocumentCanvas = MathExpressionHelper.CanvasSurface;

            // append char if the active region is a TextRegion
            if (currentDocumentCanvas.ActiveRegion is ITextRegion)
            {
                if (OperationChars.ContainsKey(operation))
                {
                    char chAppend = OperationChars[operation];

                    (currentDocumentCanvas.ActiveRegion as ITextRegion).Insert(chAppend);
                    currentDocumentCanvas.Document.History.Do(new UndoRedoTextAction(currentDocumentCanvas));
                }
                return;
            }
            
            // test if active is MathExpression and if ai don't have UI ansamble 
            if (!CheckIfFromStringToken(MathExpressionHelper.MathExpression))
            {
                currentDocumentCanvas.Document.History.Do(new InsertOperationAction(currentDocumentCanvas, operation));
            }
            else
            {
                if (OperationChars.TryGetValue(operation, out char chInsert))
                {
                    currentDocumentCanvas.Document.History.Do(new InsertLetterAction(currentDocumentCanvas, chInsert));
                }
            }

            // Exception
            if (operation == Operation.Comma)
            {
                currentDocumentCanvas.Document.Calculation.Calculate();
                return;
            }
        }

        /// <summary>
        /// Check if math expression region editing line or parent region is from string token
        /// </summary>
        /// <param name="expression">math expression region</param>
        /// <returns>if from string token</returns>
        private static bool CheckIfFromStringToken(IMathExpressionRegion expression)
        {
            if (expression != null)
            {
                IMathToken[] tokens = expression.EditingLine.Tokens.ToArray();
                if (tokens.Length == 1 && tokens[0].Parent != null)
                {
                    if (tokens[0].Parent is IStringToken ||
                        tokens[0].Parent.Parent is IStringToken) // condition for nested tokens
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Executes the inserting of an operation.
        /// </summary>
        /// <param name="parameter">The type of the selected operation. The type should be contained in Operation enum.</param>
        protected override void Execute(object parameter)
        {
            if (parameter == null)
            {
                return;
            }

            this.Execute((Operation)parameter);
        }
    }
}
