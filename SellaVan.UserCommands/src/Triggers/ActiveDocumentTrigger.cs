/*
 * Trigger that revalidates the commands registered against it each time the active document
 * changes, by passing itself to TriggerContainer.ValidateCommandStatus.
 */
using System;
using SellaVan.Common.Menu.Validators;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Triggers
{
    /// <summary>
    /// Command status information trigger for active document changing event
    /// </summary>
    internal class ActiveDocumentTrigger : ICommandTrigger
    {
        #region Constructor

        public ActiveDocumentTrigger()
        {
            // If the document collection does not exist yet, nothing is subscribed and this
            // trigger never fires.
            if (Program.Instance.Documents != null)
                Program.Instance.Documents.ActiveDocumentChanged += this.TabManager_ActiveDocumentChanged;
        }

        #endregion

        #region Event handlers

        private void TabManager_ActiveDocumentChanged(object sender, EventArgs e)
        {
            TriggerContainer.ValidateCommandStatus(this);
        }

        #endregion
    }
}
