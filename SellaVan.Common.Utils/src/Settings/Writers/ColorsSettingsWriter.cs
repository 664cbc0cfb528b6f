/*
 * Writes the colour list to Colors.xml as Item elements under a versioned Colors root, overwriting
 * any earlier file. An empty list gives a root with no items.
 */
namespace SellaVan.Common.Utils.Settings.Writers {
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Xml.Linq;
    using SellaVan.Common.Application.Coloring;
    using SellaVan.Common.Application.Settings;

    internal class ColorsSettingsWriter {
        private string fileName = SettingsFile.GetFilePath(SettingTypes.Colors);

        public void Write(System.Collections.Generic.List<ColorItem> colorItems) {
            var document = new XDocument(
                 new XElement("Colors",
                    new XAttribute("version", SettingsFile.CurrentVersion),
                    from colorItem in colorItems select new XElement("Item",
                        new XAttribute("RegionType", colorItem.RegionType),
                        new XAttribute("ColorType", Enum.GetName(typeof(ColorType), colorItem.ColorType)),
                        new XAttribute("RegionColor", new ColorConverter().ConvertTo(colorItem.RegionColor, typeof(string))))));

            document.Save(this.fileName);
        }
    }
}
