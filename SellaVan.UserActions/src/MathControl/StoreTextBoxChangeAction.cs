/*
 * Records an edit already made inside a WPF TextBox. Do only clears the selection, while Undo and
 * Redo hand off to the TextBox's own undo stack. The caret position is read at construction and
 * put back after each Redo.
 */
using System.Windows.Controls;
using SellaVan.Common.Actions;

namespace SellaVan.UserActions.Actions.MathControl
{
    public class StoreTextBoxChangeAction : IUndoableAction
    {
        TextBox textBox;
        int selectionStart;

        public StoreTextBoxChangeAction(TextBox textBox)
        {
            this.textBox = textBox;
            this.selectionStart = textBox.SelectionStart;
        }

        public void Do()
        {
            textBox.SelectionLength = 0;
        }

        public void Undo()
        {
            textBox.Undo();
            textBox.SelectionLength = 0;
        }

        public void Redo()
        {
            textBox.Redo();
            textBox.SelectionStart = selectionStart;
            textBox.SelectionLength = 0;
        }
    }
}
