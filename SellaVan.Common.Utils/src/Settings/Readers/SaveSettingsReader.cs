/*
 * Reads the autosave flag and interval from Save.xml into a new SaveSettings. Only the root
 * element is visited, so Single always sees one item. A missing element, a bad value or an
 * unreadable file is logged, and the constructor defaults are returned instead.
 */
namespace SellaVan.Common.Utils.Settings.Readers {
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using SellaVan.Common.Application.Settings;
    using SellaVan.Common.Utils.ExceptionHandling;
    using SellaVan.Common.Utils.Settings.Versioning;

    internal class SaveSettingsReader {
        private string fileName = SettingsFile.GetFilePath(SettingTypes.Save);

        public ISaveSettings Read() {
            try {
                if (File.Exists(this.fileName)) {
                    var doc = XDocument.Load(this.fileName);

                    var result = from setting in doc.Elements()
                                 select new SaveSettings {
                                     // bool.Parse accepts the "true" and "false" text that LINQ to
                                     // XML writes for bool values.
                                     Autosave = bool.Parse(setting.Element("Autosave").Value),
                                     AutosaveInterval = int.Parse(setting.Element("AutosaveInterval").Value),
                                 };

                    return result.Single();
                }
            }
            catch (Exception ex) {
                ExceptionHandlingBackground.HandleException(ex, "LogOnly Policy");
            }
            return new SaveSettings();
        }
    }
}
