/*
 * Writes the two autosave values to Save.xml under a versioned Save root, replacing the file. The
 * bool becomes "true" or "false" and the interval becomes its integer text, the forms the reader
 * parses.
 */
namespace SellaVan.Common.Utils.Settings.Writers {
    using System.Windows;
    using System.Xml.Linq;
    using SellaVan.Common.Application.Settings;

    internal class SaveSettingsWriter {
        private string fileName = SettingsFile.GetFilePath(SettingTypes.Save);

        public void Write(ISaveSettings saveSettings) {
            var document = new XDocument(
                 new XElement("Save",
                    new XAttribute("version", SettingsFile.CurrentVersion),
                    new XElement("Autosave", saveSettings.Autosave),
                    new XElement("AutosaveInterval", saveSettings.AutosaveInterval)));

            document.Save(this.fileName);
        }
    }
}
