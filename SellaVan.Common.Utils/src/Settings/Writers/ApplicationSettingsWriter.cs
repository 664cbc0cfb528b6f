/*
 * Writes the general settings to General.xml. The root is an element named General that carries
 * the current version attribute and has one child for each setting, and recent files become File
 * children of RecentFiles. Element names and value formats must match what
 * ApplicationSettingsReader expects, because that reader rejects the whole file if any element is
 * missing. The file is overwritten every time.
 */
namespace SellaVan.Common.Utils.Settings.Writers {
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;
    using SellaVan.Common.Document;
    using SellaVan.Common.Application.Settings;

    /// <summary>
    /// Represents the application settings writer.
    /// </summary>
    public class ApplicationSettingsWriter {
        /// <summary>
        /// Writes the general settings.
        /// </summary>
        /// <param name="applicationSettings">The application settings.</param>
        public void WriteGeneral(IApplicationSettings applicationSettings) {
            var fileName = SettingsFile.GetFilePath(SettingTypes.General);

            var document = new XDocument(
                 new XElement("General",
                    new XAttribute("version", SettingsFile.CurrentVersion),
                new XElement("CultureName", applicationSettings.CultureName),
                new XElement("DocumentStandard",
                             new XAttribute("Standard", applicationSettings.DocumentStandard.Standard),
                             new XAttribute("Language", applicationSettings.DocumentStandard.Language)),
                new XElement("RecentFiles",
                             from f in applicationSettings.RecentFiles
                             select new XElement("File", f)),
                new XElement("MaximumRecentFiles", applicationSettings.MaximumRecentFiles.ToString(CultureInfo.InvariantCulture)),
                new XElement("DefaultLibraryLocation", applicationSettings.DefaultLibraryLocation),
                new XElement("DefaultWorksheetLocation", applicationSettings.DefaultWorksheetLocation),
                new XElement("DefaultZoom", applicationSettings.DefaultZoom.ToString(CultureInfo.InvariantCulture)),
                new XElement("PrintReferenceFileNames", applicationSettings.PrintReferenceFileNames),
                new XElement("MatrixesLikeTables", applicationSettings.MatrixesLikeTables),
                new XElement("ActivateStandardAfterChanging", applicationSettings.ActivateStandardAfterChanging)));

            document.Save(fileName);
        }
    }
}
