/*
 * Trigger that revalidates its registered commands whenever the active document's history changes.
 * On each active-document change it detaches from the previous document's HistoryChanged event and
 * attaches to the new one, so at most one document is watched.
 */
using System;
using System.Windows;
using SellaVan.Common.Document;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions.Properties;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Triggers
{
    /// <summary>
    /// Command status information trigger for document history changed event
    /// </summary>
    internal class HistoryChangedTrigger : ICommandTrigger
    {
        #region Private fields

        /// <summary>
        /// Keeps the watched document so its handler can be removed later; null means nothing is
        /// subscribed.
        /// </summary>
        private IDocumentEntity currentDocument;

        #endregion

        #region Constructor

        public HistoryChangedTrigger()
        {
            if (Program.Instance.Documents != null)
                Program.Instance.Documents.ActiveDocumentChanged += this.Documents_ActiveDocumentChanged;
        }

        #endregion

        #region Event handlers

        void Documents_ActiveDocumentChanged(object sender, EventArgs e)
        {
            if (currentDocument != null)
                currentDocument.HistoryChanged -= HistoryChangedEvent;

            currentDocument = Program.Instance.Documents.ActiveDocument;

            // A null active document leaves the trigger subscribed to nothing until the next
            // active-document change.
            if (currentDocument != null)
                currentDocument.HistoryChanged += HistoryChangedEvent;
        }

        private void HistoryChangedEvent(object sender, EventArgs e)
        {
            TriggerContainer.ValidateCommandStatus(this);
        }

        #endregion
    }
}
