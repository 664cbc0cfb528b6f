/*
 * Holds the autosave options and stores them. The constructor sets autosave off with an interval
 * of 5, which is also what the reader returns when Save.xml is missing or unreadable. Save writes
 * Save.xml through SaveSettingsWriter and only then raises Saved, separately from the general
 * settings file.
 */
namespace SellaVan.Common.Utils.Settings {
    using System;
    using SellaVan.Common.Application.Settings;
    using SellaVan.Common.Utils.Settings.Writers;

    /// <summary>
    /// Represents save settings.
    /// </summary>
    public class SaveSettings : ISaveSettings, ISaveableSettings {
        /// <summary>
        /// Occurs when settings is saved
        /// </summary>
        public event EventHandler Saved;

        /// <summary>
        /// Gets ot sets a value indicating whether we should autosave.
        /// </summary>
        public bool Autosave { get; set; }

        /// <summary>
        /// Gets or sets autosave interval in minutes.
        /// </summary>
        public int AutosaveInterval { get; set; }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public void Save() {
            var saveSettingsWriter = new SaveSettingsWriter();
            saveSettingsWriter.Write(this);

            // The local copy guards against a handler unsubscribing between the check and the
            // call. If the write threw, this point is never reached.
            var handler = this.Saved;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveSettings"/> class.
        /// </summary>
        public SaveSettings() {
            this.Autosave = false;
            // Nothing limits the interval, so zero or negative values are stored and written as
            // given.
            this.AutosaveInterval = 5;
        }
    }
}
