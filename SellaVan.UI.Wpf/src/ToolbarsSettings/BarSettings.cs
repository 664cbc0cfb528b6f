/*
 * Persists the layout of DevExpress toolbars in the program settings and applies it back, matching
 * bars by Name. Saving captures each bar's visibility and DockInfo position into a new list that
 * replaces the stored one, then writes it out. Restoring copies the same fields back onto every
 * bar that has a stored entry. Bars without an entry keep their current layout, and stored entries
 * for bars not in the collection are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Bars;
using SellaVan.Common.Application.Toolbars;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.ToolbarsSettings
{
    public static class BarSettings
    {
        public static void RestoreBarsLayout(BarCollection barCollection)
        {
            List<BarSettingsItem> toolbarSettings = Program.Instance.Settings.ToolbarsLayout.Items;
            foreach (Bar bar in barCollection)
            {
                // If names repeat, only the first entry with this name is used.
                BarSettingsItem barSettings = GetBarSettings(toolbarSettings, bar.Name);
                if (barSettings != null)
                    UpdateBar(bar, barSettings);
            }
        }

        public static void SaveBarsLayout(BarCollection barCollection)
        {
            // A fresh list means entries for bars no longer in the collection are dropped on save.
            List<BarSettingsItem> items = new List<BarSettingsItem>(barCollection.Count);
            foreach (Bar bar in barCollection)
            {
                var barDockInfo = bar.DockInfo;
                items.Add(new BarSettingsItem
                {
                    BarName = bar.Name,
                    Visible = bar.Visible,
                    ContainerName = barDockInfo.ContainerName,
                    Row = barDockInfo.Row,
                    Column = barDockInfo.Column,
                    Offset = barDockInfo.Offset,
                    FloatBarOffset = barDockInfo.FloatBarOffset,
                    FloatBarWidth = barDockInfo.FloatBarWidth
                });
            }

            Program.Instance.Settings.ToolbarsLayout.Items = items;
            Program.Instance.Settings.ToolbarsLayout.Save();
        }

        private static BarSettingsItem GetBarSettings(IEnumerable<BarSettingsItem> list, string barName)
        {
            return list.FirstOrDefault(item => item.BarName == barName);
        }

        /// <summary>
        /// Sets the same fields SaveBarsLayout captures, so a save followed by a restore reproduces
        /// the layout.
        /// </summary>
        private static void UpdateBar(Bar bar, BarSettingsItem settings)
        {
            bar.Visible = settings.Visible;
            var barDockInfo = bar.DockInfo;
            barDockInfo.ContainerName = settings.ContainerName;
            barDockInfo.Row = settings.Row;
            barDockInfo.Column = settings.Column;
            barDockInfo.Offset = settings.Offset;
            barDockInfo.FloatBarOffset = settings.FloatBarOffset;
            barDockInfo.FloatBarWidth = settings.FloatBarWidth;
        }
    }
}
