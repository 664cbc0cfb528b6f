/*
 * Writes one Item element for each toolbar, with one attribute per property, under a versioned
 * ToolbarsLayout root in ToolbarsLayout.xml, overwriting the file. The attribute names match the
 * ones ToolbarsLayoutReader reads, and if any one is missing there, the whole layout is emptied.
 */
namespace SellaVan.Common.Utils.Settings.Writers {
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Xml.Linq;
    using SellaVan.Common.Application.Settings;
    using System.Collections.Generic;
    using SellaVan.Common.Application.Toolbars;

    internal class ToolbarsLayoutWriter {
        private string fileName = SettingsFile.GetFilePath(SettingTypes.ToolbarsLayout);

        public void Write(List<BarSettingsItem> settingsItems) {
            var document = new XDocument(
                 new XElement("ToolbarsLayout",
                    new XAttribute("version", SettingsFile.CurrentVersion),
                    from item in settingsItems select new XElement("Item",
                        new XAttribute("BarName", item.BarName),
                        new XAttribute("Visible", item.Visible),
                        new XAttribute("ContainerName", item.ContainerName),
                        new XAttribute("Row", item.Row),
                        new XAttribute("Column", item.Column),
                        new XAttribute("Offset", item.Offset),
                        new XAttribute("FloatBarOffset", item.FloatBarOffset.ToString(CultureInfo.InvariantCulture)),
                        new XAttribute("FloatBarWidth", item.FloatBarWidth))));

            document.Save(this.fileName);
        }
    }
}
