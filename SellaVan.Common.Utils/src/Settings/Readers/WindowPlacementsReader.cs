/*
 * Restores saved window positions from WindowPlacements.xml, one item for each window type full
 * name. The Left, Top, Width and Height of each item become a Rect, and the window state is parsed
 * by name. Items whose bounds fail CheckBounds are dropped without notice while the rest are kept.
 * A parse error anywhere empties the whole list after logging.
 */
namespace SellaVan.Common.Utils.Settings.Readers {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Xml.Linq;
    using SellaVan.Common.Application.Window;
    using SellaVan.Common.Utils.ExceptionHandling;
    using SellaVan.Common.Utils.Settings.Versioning;

    internal class WindowPlacementsReader {
        private string fileName = SettingsFile.GetFilePath(SettingTypes.WindowPlacements);

        public List<WindowPlacementItem> Read() {
            try {
                if (File.Exists(this.fileName)) {
                    var doc = XDocument.Load(this.fileName);

                    var result = from item in doc.Root.Elements()
                                 select new WindowPlacementItem {
                                     TypeFullName = item.Attribute("TypeFullName").Value,
                                     Bounds = new Rect {
                                         X = double.Parse(item.Attribute("Left").Value, CultureInfo.InvariantCulture),
                                         Y = double.Parse(item.Attribute("Top").Value, CultureInfo.InvariantCulture),
                                         Width = double.Parse(item.Attribute("Width").Value, CultureInfo.InvariantCulture),
                                         Height = double.Parse(item.Attribute("Height").Value, CultureInfo.InvariantCulture),
                                     },
                                     WindowState = (WindowState)Enum.Parse(typeof(WindowState), item.Attribute("WindowState").Value),
                                 };

                    // Filtering runs after parsing, so an item that is well formed but out of
                    // range is removed without any error. For example, Left -8, Top 0 at 800 by
                    // 600 is dropped, while Left 10, Top 10 at 800 by 600 is kept.
                    return result.Where(i => this.CheckBounds(i.Bounds)).ToList();
                }
            }
            catch (Exception ex) {
                ExceptionHandlingBackground.HandleException(ex, "LogOnly Policy");
            }
            return new List<WindowPlacementItem>();
        }

        /// <summary>
        /// Requires the top-left corner to be at zero or beyond on both axes and the size to be
        /// strictly positive. A window sitting exactly at 0,0 passes.
        /// </summary>
        public bool CheckBounds(Rect bounds) {
            return bounds.Left >= 0 && bounds.Top >= 0
                && bounds.Width > 0 && bounds.Height > 0;
        }
    }
}
