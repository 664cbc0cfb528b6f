/*
 * Loads the colour entries from Colors.xml, one for each child of the root, each with a region
 * type, a colour type name and a colour string. A missing file or any bad entry gives an empty
 * list after logging, so colours fall back as a whole and never in part.
 */
namespace SellaVan.Common.Utils.Settings.Readers {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Media;
    using System.Xml.Linq;
    using SellaVan.Common.Application.Coloring;
    using SellaVan.Common.Application.Settings;
    using SellaVan.Common.Utils.ExceptionHandling;
    using SellaVan.Common.Utils.Settings.Versioning;

    internal class ColorsSettingsReader {
        /// <summary>
        /// Set when the reader is constructed, which also creates the settings folder.
        /// </summary>
        private string fileName = SettingsFile.GetFilePath(SettingTypes.Colors);

        public List<ColorItem> Read() {
            try {
                if (File.Exists(this.fileName)) {
                    var item = from xmlItem in XDocument.Load(this.fileName).Root.Elements()
                               select new ColorItem {
                                   RegionType = xmlItem.Attribute("RegionType").Value,
                                   ColorType = (ColorType)Enum.Parse(typeof(ColorType), xmlItem.Attribute("ColorType").Value),
                                   RegionColor = (Color)new ColorConverter().ConvertFrom(xmlItem.Attribute("RegionColor").Value),
                               };

                    return item.ToList();
                }
            }
            catch (Exception ex) {
                ExceptionHandlingBackground.HandleException(ex, "LogOnly Policy");
            }
            return new List<ColorItem>();
        }
    }
}
