/*
 * Runs a RemoveHyperlinkMetaAction through the history of the active document's canvas. The action
 * is built with no arguments.
 */
using SellaVan.Common.Commands.Interfaces.Hyperlink;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Hyperlink;

namespace SellaVan.UserCommands.Commands.Hyperlink
{
    internal class RemoveHyperlinkCommand : IRemoveHyperlinkCommand
    {
        #region Public Methods

        public void Execute()
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            canvas.Document.History.Do(new RemoveHyperlinkMetaAction());
        }

        #endregion Public Methods
    }
}
