/*
 * Builds the full settings object in a fixed order: upgrade every file, read General.xml, then
 * fill each section from its own file. Each section reader catches its own errors, logs them under
 * the "LogOnly Policy" and returns defaults, so one damaged file resets only its own section.
 * ReadGeneral is all or nothing, and a single missing element or bad value throws away the whole
 * file in favour of a fresh ApplicationSettings.
 */
namespace SellaVan.Common.Utils.Settings.Readers {
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using SellaVan.Common.Application.Settings;
    using SellaVan.Common.Utils.ExceptionHandling;
    using SellaVan.Common.Utils.Settings.Versioning;

    /// <summary>
    /// Reads the application settings.
    /// </summary>
    public class ApplicationSettingsReader {
        /// <summary>
        /// Reads the application settings.
        /// </summary>
        public IApplicationSettings Read() {
            // Has to run before any reader, so that they parse files already brought up to the
            // CurrentVersion layout.
            SettingsVersioning.Check();

            var applicationSettings = this.ReadGeneral();

            // The section objects are the ones made by the ApplicationSettings constructor, and
            // only their item lists are swapped. SaveSettings has a public setter and is replaced
            // whole.
            applicationSettings.Colors.Items = new ColorsSettingsReader().Read();
            applicationSettings.WindowPlacements.Items = new WindowPlacementsReader().Read();
            applicationSettings.ToolbarsLayout.Items = new ToolbarsLayoutReader().Read();
            applicationSettings.SaveSettings = new SaveSettingsReader().Read();

            return applicationSettings;
        }

        /// <summary>
        /// Reads the general settings.
        /// </summary>
        public IApplicationSettings ReadGeneral() {
            // This call also creates the settings folder if it is missing. ReadGeneral called on
            // its own skips the upgrade step that Read runs first.
            var fileName = SettingsFile.GetFilePath(SettingTypes.General);

            try {
                if (File.Exists(fileName)) {
                    var doc = XDocument.Load(fileName);

                    // doc.Elements() yields only the root element, so the query has exactly one
                    // result. The query runs lazily inside Single, so parse errors come up inside
                    // the try. A missing element makes .Value fail on null, and that also lands in
                    // the catch.
                    var result = from setting in doc.Elements()
                             select new ApplicationSettings {
                                 CultureName = setting.Element("CultureName").Value,
                                 DocumentStandard = new SellaVan.Common.Document.DocumentStandard(
                                                        setting.Element("DocumentStandard").Attribute("Standard").Value,
                                                        setting.Element("DocumentStandard").Attribute("Language").Value
                                                    ),
                                 RecentFiles = (from file in setting.Element("RecentFiles").Elements()
                                               select file.Value).ToList(),
                                 MaximumRecentFiles = uint.Parse(setting.Element("MaximumRecentFiles").Value, CultureInfo.InvariantCulture),
                                 DefaultLibraryLocation = setting.Element("DefaultLibraryLocation").Value,
                                 DefaultWorksheetLocation = setting.Element("DefaultWorksheetLocation").Value,
                                 DefaultZoom = int.Parse(setting.Element("DefaultZoom").Value, CultureInfo.InvariantCulture),
                                 PrintReferenceFileNames = bool.Parse(setting.Element("PrintReferenceFileNames").Value),
                                 MatrixesLikeTables = bool.Parse(setting.Element("MatrixesLikeTables").Value),
                                 ActivateStandardAfterChanging = bool.Parse(setting.Element("ActivateStandardAfterChanging").Value),
                             };

                    return result.Single();
                }
            }
            catch (Exception ex) {
                // The error is only logged, and execution goes on to return the defaults below.
                ExceptionHandlingBackground.HandleException(ex, "LogOnly Policy");
            }
            return new ApplicationSettings();
        }
    }
}
