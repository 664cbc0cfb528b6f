/*
 * Opens the given URI by calling Do on an OpenHyperlinkAction directly, without going through any
 * document history.
 */
using System;
using SellaVan.Common.Commands.Interfaces.Hyperlink;
using SellaVan.UserActions.Actions.Hyperlink;

namespace SellaVan.UserCommands.Commands.Hyperlink
{
    internal class OpenHyperlinkCommand : IOpenHyperlinkCommand
    {
        #region Public Methods

        public void Execute(Uri uri)
        {
            new OpenHyperlinkAction(uri).Do();
        }

        #endregion Public Methods
    }
}
