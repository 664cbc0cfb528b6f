/*
 * Upgrades stored settings files in place before they are read. For each section whose file
 * exists, it loads the document and asks a VersionUpdater aimed at CurrentVersion whether an
 * update is needed. If so, it saves the updated document over the original, and sections with no
 * file are skipped.
 */
namespace SellaVan.Common.Utils.Settings.Versioning {
    using System.IO;
    using System.Xml.Linq;
    using SellaVan.Common.Utils.Versioning;

    /// <summary>
    /// Versioning settings.
    /// </summary>
    public class SettingsVersioning {
        /// <summary>
        /// XSLT folder template.
        /// </summary>
        private static readonly string XSLTFolderTemplate = typeof(SettingsVersioning).Namespace + ".XSLT.{0}";

        /// <summary>
        /// Checks all settings.
        /// </summary>
        public static void Check() {
            foreach (var settingType in SettingTypes.SettingTypesList) {
                string fileName = SettingsFile.GetFilePath(settingType);

                if (File.Exists(fileName)) {
                    XDocument sourceDocument = XDocument.Load(fileName);

                    string folderName = string.Format(XSLTFolderTemplate, settingType);
                    VersionUpdater updater = new VersionUpdater(sourceDocument, SettingsFile.CurrentVersion, folderName, fileName);

                    if (updater.NeedUpdate()) {
                        sourceDocument = updater.Update();
                        // The upgraded document replaces the original file, so the readers that
                        // follow see it at the current version.
                        sourceDocument.Save(fileName);
                    }
                }
            }
        }
    }
}
