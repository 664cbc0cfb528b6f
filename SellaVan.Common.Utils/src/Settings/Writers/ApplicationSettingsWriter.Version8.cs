/*
 * Saves the general application settings to their XML settings file. The root General element is
 * stamped with version 8, and its child elements hold the culture, document standard, recent
 * files, locations, zoom and print and matrix options read from an IApplicationSettings. Each call
 * rebuilds the document from the current values and replaces the file.
 */
using SellaVan.Common.Application.Settings;
using System.Linq;
using System.Xml.Linq;

namespace SellaVan.Common.Utils.Settings.Writers
{
    internal class ApplicationSettingsWriter
    {
        public void WriteGeneral(IApplicationSettings applicationSettings)
        {
            XDocument document = new XDocument(
                new XElement("General",
                    new XAttribute("version", 8),
                    new XElement("CultureName", applicationSettings.CultureName),
                    new XElement("DocumentStandard",
                        new XAttribute("Standard", applicationSettings.DocumentStandard.Standard),
                        new XAttribute("Language", applicationSettings.DocumentStandard.Language)),
                    new XElement("RecentFiles",
                        from file in applicationSettings.RecentFiles
                        select new XElement("Item", file)),
                    new XElement("MaximumRecentFiles", applicationSettings.MaximumRecentFiles),
                    new XElement("DefaultLibraryLocation", applicationSettings.DefaultLibraryLocation),
                    new XElement("DefaultWorksheetLocation", applicationSettings.DefaultWorksheetLocation),
                    new XElement("PrintReferenceFileNames", applicationSettings.PrintReferenceFileNames),
                    new XElement("MatrixesLikeTables", applicationSettings.MatrixesLikeTables),
                    new XElement("DefaultZoom", applicationSettings.DefaultZoom),
                    new XElement("ActivateStandardAfterChanging", applicationSettings.ActivateStandardAfterChanging)
                ));

            // The path is looked up on each call, whereas WindowPlacementsWriter fixes its path
            // when it is created.
            document.Save(SettingsFile.GetFilePath("General"));
        }
    }
}
