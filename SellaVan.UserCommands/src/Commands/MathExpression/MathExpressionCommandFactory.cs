/*
 * Gathers the math expression editing commands behind IMathExpressionCommandFactory. These cover
 * keyboard handling (arrow keys, backspace, delete, spacebar), insertion (letters, strings,
 * operations, matrices, Greek symbols), mouse clicks, matrix resizing, insertion-line toggling,
 * result formatting and editing-line setting. Every getter returns a new instance. The commands
 * shown get the active canvas or expression through MathExpressionHelper when they execute, so an
 * instance holds no document.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    [Factory(typeof(IMathExpressionCommandFactory))]
    internal class MathExpressionCommandFactory : IMathExpressionCommandFactory
    {
        public IArrowKeysCommand ArrowKeys
        {
            get { return new ArrowKeysCommand(); }
        }

        public IBackspaceCommand Backspace
        {
            get { return new BackspaceCommand(); }
        }

        public IConvertToGreekSymbolCommand ConvertToGreekSymbol
        {
            get { return new ConvertToGreekSymbolCommand(); }
        }

        /// <summary>
        /// CreateString and InsertString guard the same way: a math expression without a selected
        /// result, or an active cross cursor.
        /// </summary>
        public ICreateStringCommand CreateString
        {
            get { return new CreateStringCommand(); }
        }

        public IDeleteCommand Delete
        {
            get { return new DeleteCommand(); }
        }

        public IInsertLetterCommand InsertLetter
        {
            get { return new InsertLetterCommand(); }
        }

        public IInsertMatriceCommand InsertMatrice
        {
            get { return new InsertMatriceCommand(); }
        }

        public IInsertOperationCommand InsertOperation
        {
            get { return new InsertOperationCommand(); }
        }

        public IInsertStringCommand InsertString
        {
            get { return new InsertStringCommand(); }
        }

        public IMouseClickCommand MouseClick
        {
            get { return new MouseClickCommand(); }
        }

        /// <summary>
        /// ResizeMatrice does nothing for a null matrix token.
        /// </summary>
        public IResizeMatriceCommand ResizeMatrice
        {
            get { return new ResizeMatriceCommand(); }
        }

        public ISpacebarCommand Spacebar
        {
            get { return new SpacebarCommand(); }
        }

        /// <summary>
        /// ToggleInsertionLine runs its actions directly, outside the document history.
        /// </summary>
        public IToggleInsertionLineCommand ToggleInsertionLine
        {
            get { return new ToggleInsertionLineCommand(); }
        }

        public IGreekSymbolCommand GreekSymbol
        {
            get { return new GreekSymbolCommand(); }
        }

        public ISetResultFormatCommand SetResultFormat
        {
            get { return new SetResultFormatCommand(); }
        }

        /// <summary>
        /// Only this property carries the Command suffix in its name.
        /// </summary>
        public ISetEditingLineCommand SetEditingLineCommand
        {
            get { return new SetEditingLineCommand(); }
        }
    }
}
