/*
 * Opens a hyperlink. The URI is resolved against the active document into an absolute URI, then
 * handed to Process.Start: as a local path for file URIs, and as the full URI text otherwise. When
 * a file target is neither an existing file nor an existing directory, an error dialog is shown
 * and nothing is started.
 */
using System;
using SellaVan.Common.Actions;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.Hyperlink
{
    /// <summary>
    /// Opens the hyperlink target (relative to the active document) with its program.
    /// </summary>
    public class OpenHyperlinkAction : IAction
    {
        private readonly Uri uri;

        public OpenHyperlinkAction(Uri uri)
        {
            this.uri = uri;
        }

        public void Do()
        {
            var target = Program.Instance.Documents.ActiveDocument.GetAbsoluteUri(uri);
            var fileName = target.IsFile ? target.LocalPath : target.AbsoluteUri;

            // Only file URIs are checked for existence; other schemes go straight to
            // Process.Start.
            if (target.IsFile && !System.IO.File.Exists(fileName) && !System.IO.Directory.Exists(fileName))
            {
                Program.Instance.UI.Dialogs.ShowOkDialog(string.Format(Common.Utils.Properties.Resources.MessageFileNotFound, fileName), Program.Instance.Environment.ApplicationName, Common.Application.DialogIcons.Error);
                return;
            }

            System.Diagnostics.Process.Start(fileName);
        }
    }
}
