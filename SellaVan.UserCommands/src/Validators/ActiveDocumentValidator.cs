/*
 * Enables a command only while some document is active, and asks to be rechecked through the
 * shared active-document trigger.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators
{
    /// <summary>
    /// Command status validator for active document existence
    /// </summary>
    internal class ActiveDocumentValidator : ICommandStatusValidator
    {
        public bool ValidateStatus()
        {
            return Program.Instance.Documents.ActiveDocument != null;
        }

        public IEnumerable<ICommandTrigger> Triggers
        {
            get
            {
                // Only the active-document trigger is listed, so this status is rechecked only
                // when the active document changes.
                return new ICommandTrigger[] 
                { 
                    FactoryLibrary.Factory<ICommandTriggersFactory>().ActiveDocument(),
                };
            }
        }
    }
}
