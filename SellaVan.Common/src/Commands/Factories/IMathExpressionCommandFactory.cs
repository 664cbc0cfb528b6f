/*
 * Exposes the math expression editing commands as read-only properties. They cover the arrow,
 * backspace, delete and spacebar keys, inserting letters, operations, strings, matrices and Greek
 * symbols, mouse clicks, matrix resizing and result format.
 */
using SellaVan.Common.Commands.Interfaces.MathExpression;

namespace SellaVan.Common.Commands.Factories
{
    public interface IMathExpressionCommandFactory : ICommandFactory
    {
        IArrowKeysCommand ArrowKeys { get; }

        IBackspaceCommand Backspace { get; }

        IConvertToGreekSymbolCommand ConvertToGreekSymbol { get; }

        ICreateStringCommand CreateString { get; }

        IDeleteCommand Delete { get; }

        IInsertLetterCommand InsertLetter { get; }

        IInsertMatriceCommand InsertMatrice { get; }

        IInsertOperationCommand InsertOperation { get; }

        IInsertStringCommand InsertString { get; }

        IMouseClickCommand MouseClick { get; }

        IResizeMatriceCommand ResizeMatrice { get; }

        ISpacebarCommand Spacebar { get; }

        IToggleInsertionLineCommand ToggleInsertionLine { get; }

        IGreekSymbolCommand GreekSymbol { get; }

        ISetResultFormatCommand SetResultFormat { get; }

        /// <summary>
        /// This is the only property here whose name keeps the Command suffix.
        /// </summary>
        ISetEditingLineCommand SetEditingLineCommand { get; }
    }
}
