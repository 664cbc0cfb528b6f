/*
 * Trigger that revalidates its registered commands when the active document's linked regions
 * change. Each active-document change moves the subscription from the previous document's
 * LinkedRegions manager to the new document's, so at most one document is watched.
 */
using System;
using SellaVan.Common.Document;
using SellaVan.Common.Menu.Validators;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Triggers
{
    /// <summary>
    /// Command status information trigger for linked regions event
    /// </summary>
    internal class LinkedRegionsChangedTrigger : ICommandTrigger
    {
        #region Private fields

        /// <summary>
        /// Document whose linked-regions manager currently holds this trigger's handler; kept so
        /// that handler can be detached.
        /// </summary>
        private IDocumentEntity currentDocument;

        #endregion

        #region Constructor

        public LinkedRegionsChangedTrigger()
        {
            if (Program.Instance.Documents != null)
                Program.Instance.Documents.ActiveDocumentChanged += this.Documents_ActiveDocumentChanged;
        }

        #endregion

        #region Event  handlers

        void Documents_ActiveDocumentChanged(object sender, EventArgs e)
        {
            // Detaching before reassigning stops changes in a document that is no longer active
            // from causing revalidation.
            if (currentDocument != null)
                currentDocument.Managers.LinkedRegions.LinkedRegionsChanged -= LinkedRegionsChangedEvent;

            currentDocument = Program.Instance.Documents.ActiveDocument;
            if (currentDocument != null)
                currentDocument.Managers.LinkedRegions.LinkedRegionsChanged += LinkedRegionsChangedEvent;
        }

        private void LinkedRegionsChangedEvent(object sender, EventArgs e)
        {
            TriggerContainer.ValidateCommandStatus(this);
        }

        #endregion
    }
}
