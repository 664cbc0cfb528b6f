/*
 * Records an edit made in a WPF TextBox by running a StoreTextBoxChangeAction through the active
 * document's history. It reaches the history through the document, not a canvas.
 */
using SellaVan.Common.Commands.Interfaces.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Factories;
using SellaVan.UserActions.Actions.MathControl;
using System.Windows.Controls;

namespace SellaVan.UserCommands.Commands.MathControl
{
    internal class StoreTextBoxChangeCommand : IStoreTextBoxChangeCommand
    {
        public StoreTextBoxChangeCommand()
        {
        }

        public void Execute(TextBox textBox)
        {
            Program.Instance.Documents.ActiveDocument.History.Do(new StoreTextBoxChangeAction(textBox));
        }
    }
}
