/*
 * Rebuilds the toolbar layout from ToolbarsLayout.xml, turning each child of the root into a
 * BarSettingsItem. Each item holds the bar name, visibility, container, row, column, offset,
 * floating position and width. Numbers are parsed with the invariant culture to match the
 * culture-independent text XAttribute writes. Any failure throws away every entry: the error is
 * logged and an empty list is returned, so the caller gets no stored layout.
 */
namespace SellaVan.Common.Utils.Settings.Readers {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Xml.Linq;
    using SellaVan.Common.Utils.ExceptionHandling;
    using SellaVan.Common.Utils.Settings.Versioning;
    using SellaVan.Common.Application.Toolbars;

    internal class ToolbarsLayoutReader {
        private string fileName = SettingsFile.GetFilePath(SettingTypes.ToolbarsLayout);

        public List<BarSettingsItem> Read() {
            try {
                if (File.Exists(this.fileName)) {
                    var doc = XDocument.Load(this.fileName);

                    // Walks the items under the root, unlike the general reader, which visits the
                    // root itself. The query runs only at ToList, inside the try.
                    var result = from item in doc.Root.Elements()
                                 select new BarSettingsItem {
                                     BarName = item.Attribute("BarName").Value,
                                     Visible = bool.Parse(item.Attribute("Visible").Value),
                                     ContainerName = item.Attribute("ContainerName").Value,
                                     Row = int.Parse(item.Attribute("Row").Value, CultureInfo.InvariantCulture),
                                     Column = int.Parse(item.Attribute("Column").Value, CultureInfo.InvariantCulture),
                                     Offset = double.Parse(item.Attribute("Offset").Value, CultureInfo.InvariantCulture),
                                     FloatBarOffset = Point.Parse(item.Attribute("FloatBarOffset").Value),
                                     FloatBarWidth = double.Parse(item.Attribute("FloatBarWidth").Value, CultureInfo.InvariantCulture),
                                 };

                    // One malformed item throws here during ToList, and the whole list is dropped.
                    return result.ToList();
                }
            }
            catch (Exception ex) {
                ExceptionHandlingBackground.HandleException(ex, "LogOnly Policy");
            }

            return new List<BarSettingsItem>();
        }
    }
}
