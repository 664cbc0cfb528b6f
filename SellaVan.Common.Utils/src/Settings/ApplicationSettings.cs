/*
 * Decides where the settings files live and holds the general settings in memory. SettingsFile
 * turns a section name into a path in the "settings" subfolder of the application data folder,
 * creating that folder when needed, and it fixes the version number stamped into every file.
 * ApplicationSettings starts with built-in defaults, which the reader keeps whenever General.xml
 * is missing or unreadable, and it owns the colour, window placement, toolbar and save sections.
 * Save writes only the general values through ApplicationSettingsWriter and then raises Saved.
 */
namespace SellaVan.Common.Utils.Settings {
    using System;
    using SellaVan.Common.Application.Settings;
    using SellaVan.Common.Document;
    using SellaVan.Common.Utils.Settings.Writers;

    /// <summary>
    /// Provides the locations of the settings files.
    /// </summary>
    internal static class SettingsFile {
        /// <summary>
        /// Gets folder for saving
        /// </summary>
        private static string SavingFolder {
            get {
                // Worked out again on every access from the environment's data folder, so a data
                // folder of C:\Data gives C:\Data\settings.
                return Program.Instance.Environment.ApplicationDataFolder + System.IO.Path.DirectorySeparatorChar + "settings";
            }
        }

        /// <summary>
        /// Current version index
        /// </summary>
        public const int CurrentVersion = 8;

        /// <summary>
        /// Gets the file path.
        /// </summary>
        /// <param name="nameWithoutExtension">Type of the file.</param>
        public static string GetFilePath(string nameWithoutExtension) {
            // CreateDirectory does nothing when the folder already exists, so every reader and
            // writer can count on the folder being there. For example, "Colors" gives the data
            // folder plus \settings\Colors.xml.
            System.IO.Directory.CreateDirectory(SavingFolder);

            return SavingFolder + System.IO.Path.DirectorySeparatorChar + nameWithoutExtension + ".xml";
        }
    }

    /// <summary>
    /// Represents the application settings.
    /// </summary>
    public class ApplicationSettings : IApplicationSettings, ISaveableSettings {
        /// <summary>
        /// The default library location path.
        /// </summary>
        private string defaultLibraryLocation;

        /// <summary>
        /// The default worksheet location path.
        /// </summary>
        private string defaultWorksheetLocation;

        /// <summary>
        /// Occurs when settings is saved
        /// </summary>
        public event EventHandler Saved;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSettings"/> class.
        /// </summary>
        public ApplicationSettings() {
            this.RecentFiles = new System.Collections.Generic.List<string>();
            // The default cap is four, and nothing in this class trims RecentFiles to it.
            this.MaximumRecentFiles = 4;
            // Empty means unset here, and the getter then returns the Personal folder in its
            // place.
            this.DefaultLibraryLocation = string.Empty;
            this.DefaultWorksheetLocation = string.Empty;

            this.CultureName = DefaultCultureName;

            // The default standard takes its language from the culture name set just above, so
            // this line has to stay after that assignment.
            this.DocumentStandard = new DocumentStandard("CEN", this.CultureName);

            this.DefaultZoom = 100;
            this.PrintReferenceFileNames = false;
            this.MatrixesLikeTables = false;
            this.ActivateStandardAfterChanging = true;

            // These three objects can't be replaced from outside, so the reader fills their Items
            // instead of swapping the objects.
            this.ToolbarsLayout = new ToolbarsLayoutSettings();
            this.WindowPlacements = new WindowPlacementsSettings();
            this.Colors = new ColorsSettings();

            this.SaveSettings = new SaveSettings();
        }

        /// <summary>
        /// Gets a list of recent files.
        /// </summary>
        public System.Collections.Generic.List<string> RecentFiles { get; set; }

        /// <summary>
        /// Gets the maximum amount of recent files.
        /// </summary>
        public uint MaximumRecentFiles { get; set; }

        /// <summary>
        /// Gets the default location of the libraries.
        /// </summary>
        public string DefaultLibraryLocation {
            get {
                // Never returns empty, because an unset or empty value falls back to the user's
                // Personal folder. The writer reads through this getter, so that folder path is
                // what ends up in the file.
                return CheckDefaultLocation(this.defaultLibraryLocation);
            }

            set {
                this.defaultLibraryLocation = value;
            }
        }

        /// <summary>
        /// Gets the default location of the worksheets.
        /// </summary>
        public string DefaultWorksheetLocation {
            get {
                return CheckDefaultLocation(this.defaultWorksheetLocation);
            }

            set {
                this.defaultWorksheetLocation = value;
            }
        }

        /// <summary>
        /// Gets the default name of the culture.
        /// </summary>
        public string DefaultCultureName {
            get {
                return "en-EN";
            }
        }

        /// <summary>
        /// Gets the name of the culture which should be used.
        /// </summary>
        public string CultureName { get; set; }

        /// <summary>
        /// Gets the document standard.
        /// </summary>
        public DocumentStandard DocumentStandard { get; set; }
        
        /// <summary>
        /// Gets the default zoom level in percent.
        /// </summary>
        public int DefaultZoom { get; set; }

        /// <summary>
        /// Gets a value indicating whether the print file name should printed.
        /// </summary>
        public bool PrintReferenceFileNames { get; set; }

        /// <summary>
        /// Gets a value indicating whether the matrixes should be viewed as tables.
        /// </summary>
        public bool MatrixesLikeTables { get; set; }

        /// <summary>
        /// Gets a value indicating whether the standard should be activated
        /// after it was changed by the bool checker.
        /// </summary>
        public bool ActivateStandardAfterChanging { get; set; }

        /// <summary>
        /// Gets the toolbars layout settings.
        /// </summary>
        public IToolbarsLayoutSettings ToolbarsLayout { get; private set; }

        /// <summary>
        /// Gets the window placements settings.
        /// </summary>
        public IWindowPlacementsSettings WindowPlacements { get; private set; }

        /// <summary>
        /// Gets the colors settigs.
        /// </summary>
        public IColorsSettings Colors { get; private set; }

        /// <summary>
        /// Gets the save settings.
        /// </summary>
        public ISaveSettings SaveSettings { get; set; }

        /// <summary>
        /// Saves settings.
        /// </summary>
        public void Save() {
            // Writes General.xml only and leaves the files of the other sections as they are.
            var generalWriter = new ApplicationSettingsWriter();

            generalWriter.WriteGeneral(this);

            // The local copy keeps the null check and the call on the same delegate even if a
            // handler unsubscribes in between. If the write throws, the method never gets here and
            // Saved is not raised.
            var handler = this.Saved;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Checks the default location.
        /// </summary>
        /// <param name="defaultLocation">The default location.</param>
        private static string CheckDefaultLocation(string defaultLocation) {
            if (string.IsNullOrEmpty(defaultLocation)) {
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else {
                return defaultLocation;
            }
        }
    }
}
