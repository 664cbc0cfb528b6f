/*
 * Hands out one shared instance of each command trigger through ICommandTriggersFactory. The
 * triggers are static fields, created once when the class is first initialized, and their
 * constructors subscribe to program events at that moment. Every getter returns the same object
 * each time. This matters because TriggerContainer keys its trigger-to-command table by trigger
 * object, so the trigger a validator lists and the trigger that later fires must be one instance.
 */
using SellaVan.Common.Factories;
using SellaVan.Common.Menu.Validators;

namespace SellaVan.UserCommands.Triggers
{
    /// <summary>
    /// Registration class for triggers
    /// </summary>
    [Factory(typeof(ICommandTriggersFactory))]
    public class CommandTriggersFactory : ICommandTriggersFactory
    {
        #region Static fields

        /// <summary>
        /// Static initializers run in textual order before the class is first used. Triggers that
        /// watch documents subscribe only if Program.Instance.Documents already exists at that
        /// point.
        /// </summary>
        private static ActiveDocumentTrigger activeDocumentTrigger = new ActiveDocumentTrigger();
        private static SelectionChangedTrigger selectionChangedTrigger = new SelectionChangedTrigger();
        private static HistoryChangedTrigger historyChangedTrigger = new HistoryChangedTrigger();
        private static RegionLocationChangedTrigger regionLocationChangedTrigger = new RegionLocationChangedTrigger();
        private static LockedChangedTrigger lockedChangedTrigger = new LockedChangedTrigger();
        private static LinkedRegionsChangedTrigger linkedRegionsChangedTrigger = new LinkedRegionsChangedTrigger();
        private static ApplicationInitializedTrigger applicationInitializedTrigger = new ApplicationInitializedTrigger();
        private static DocumentSavedTrigger documentSavedTrigger = new DocumentSavedTrigger();

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the active document changed trigger
        /// </summary>
        public ICommandTrigger ActiveDocument()
        {
            // Returning the cached instance instead of a new one keeps lookups in TriggerContainer
            // matching.
            return activeDocumentTrigger;
        }

        /// <summary>
        /// Gets the canvas selection changed trigger
        /// </summary>
        public ICommandTrigger SelectionChanged()
        {
            return selectionChangedTrigger;
        }

        /// <summary>
        /// Gets the history changed trigger
        /// </summary>
        public ICommandTrigger HistoryChanged()
        {
            return historyChangedTrigger;
        }

        public ICommandTrigger RegionLocationChanged()
        {
            return regionLocationChangedTrigger;
        }

        public ICommandTrigger LockedChanged()
        {
            return lockedChangedTrigger;
        }

        public ICommandTrigger LinkedRegionsChanged()
        {
            return linkedRegionsChangedTrigger;
        }

        public ICommandTrigger ApplicationInitialized()
        {
            return applicationInitializedTrigger;
        }

        public ICommandTrigger DocumentSaved()
        {
            return documentSavedTrigger;
        }

        #endregion
    }
}
