/*
 * Adds a hyperlink in the active document by running an InsertHyperlinkMetaAction, built directly
 * with the target URI and the relative flag, through the active canvas's document history.
 */
using SellaVan.Common.Commands.Interfaces.Hyperlink;
using SellaVan.Common.Factories;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Hyperlink;
using System;

namespace SellaVan.UserCommands.Commands.Hyperlink
{
    internal class InsertHyperlinkCommand : IInsertHyperlinkCommand
    {
        #region Public Methods

        public void Execute(Uri fileName, bool isRelative)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            canvas.Document.History.Do(new InsertHyperlinkMetaAction(fileName, isRelative));
        }

        #endregion Public Methods
    }
}
