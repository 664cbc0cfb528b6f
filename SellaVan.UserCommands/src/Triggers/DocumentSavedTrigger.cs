/*
 * Trigger that revalidates its registered commands whenever the active document is saved. On each
 * active-document change it moves its DocumentSaved subscription from the old document to the new
 * one.
 */
using System;
using SellaVan.Common.Document;
using SellaVan.Common.Menu.Validators;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Triggers
{
    internal class DocumentSavedTrigger : ICommandTrigger
    {
        #region Private fields

        /// <summary>
        /// Document whose DocumentSaved event is currently subscribed; it is null until the first
        /// active-document change.
        /// </summary>
        private IDocumentEntity currentDocument;

        #endregion

        #region Constructor

        public DocumentSavedTrigger()
        {
            if (Program.Instance.Documents != null)
                Program.Instance.Documents.ActiveDocumentChanged += OnActiveDocumentChanged;
        }

        #endregion

        #region Event handlers

        private void OnActiveDocumentChanged(object sender, EventArgs e)
        {
            // Unsubscribing first means saves of a document that is no longer active stop firing
            // this trigger.
            if (currentDocument != null)
                currentDocument.DocumentSaved -= OnDocumentSaved;

            currentDocument = Program.Instance.Documents.ActiveDocument;
            if (currentDocument != null)
                currentDocument.DocumentSaved += OnDocumentSaved;
        }

        private void OnDocumentSaved(object sender, System.EventArgs e)
        {
            TriggerContainer.ValidateCommandStatus(this);
        }
        #endregion
    }
}
