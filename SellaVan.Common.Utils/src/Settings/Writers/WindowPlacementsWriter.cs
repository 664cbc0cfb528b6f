/*
 * Saves window placements to their XML settings file. The root is stamped with version 8 and holds
 * one Item element per window, with its type name, bounds and window state. Each call replaces the
 * whole file with the list it is given.
 */
using SellaVan.Common.Application.Window;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows;

namespace SellaVan.Common.Utils.Settings.Writers
{
    internal class WindowPlacementsWriter
    {
        /// <summary>
        /// The path is looked up once, when the writer is created, and every Write call reuses it.
        /// </summary>
        private string fileName = SettingsFile.GetFilePath(SettingTypes.WindowPlacements);

        public void Write(List<WindowPlacementItem> windowPlacements)
        {
            XDocument document = new XDocument(
                new XElement("WindowPlacements",
                    new XAttribute("version", SettingsFile.CurrentVersion),
                    from placement in windowPlacements
                    select new XElement("Item",
                        new XAttribute("TypeFullName", placement.TypeFullName),
                        new XAttribute("Left", placement.Bounds.Left),
                        new XAttribute("Top", placement.Bounds.Top),
                        new XAttribute("Width", placement.Bounds.Width),
                        new XAttribute("Height", placement.Bounds.Height),
                        new XAttribute("WindowState", System.Enum.GetName(typeof(WindowState), placement.WindowState))
                    )));

            document.Save(fileName);
        }
    }
}
