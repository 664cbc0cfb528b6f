/*
 * Trigger that revalidates the commands registered against it when the program raises its
 * Initialized event.
 */
using System;
using SellaVan.Common.Menu.Validators;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Triggers
{
    /// <summary>
    /// Command status information trigger for application initialized event
    /// </summary>
    internal class ApplicationInitializedTrigger : ICommandTrigger
    {
        #region Constructor

        public ApplicationInitializedTrigger()
        {
            // Subscribes without the null check the document triggers use, because Initialized
            // belongs to Program.Instance itself and not to its document collection.
            Program.Instance.Initialized 
                += ApplicationInitialized;
        }

        #endregion

        #region Event handlers

        private void ApplicationInitialized(object sender, EventArgs e)
        {
            TriggerContainer.ValidateCommandStatus(this);
        }

        #endregion
    }
}
