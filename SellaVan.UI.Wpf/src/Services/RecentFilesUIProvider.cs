/*
 * Rebuilds a DevExpress sub-menu of recent files on each Update call and keeps a pool of
 * BarButtonItem objects between calls. Update first drops every link. It then walks the paths in
 * order: a pooled button at that position is refilled, or a new one is created, registered with
 * the bar manager and pooled. Each button gets a fresh link. Pooled buttons beyond the new count
 * are removed from both the manager and the pool, so the two stay in step.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SellaVan.Common.Application;
using SellaVan.UI.Wpf.UserCommands.Containers;

using DevExpress.Xpf.Bars;

namespace SellaVan.UI.Wpf.Services
{
    internal class RecentFilesUIProvider: IRecentFilesUIProvider
    {
        private BarSubItem recentFilesBar;
        private List<BarButtonItem> barButtons = new List<BarButtonItem>();

        public RecentFilesUIProvider(BarSubItem rootBar)
        {
            recentFilesBar = rootBar;
        }

        public void Update(IEnumerable<string> recentFiles)
        {
            if (recentFilesBar == null)
                return;

            //remove all links
            recentFilesBar.ItemLinks.Clear();

            //update actions
            int index = 0;
            foreach (string file in recentFiles)
            {
                BarButtonItem item;
                if (barButtons.Count > index)
                {
                    item = barButtons[index];
                    PopulateBarItem(item, index, file);                    
                }
                else
                {
                    item = new BarButtonItem();
                    PopulateBarItem(item, index, file);
                    recentFilesBar.Manager.Items.Add(item);
                    barButtons.Add(item);
                }
                recentFilesBar.ItemLinks.Add(item.CreateLink());
                index++;
            }

            // Example: with 5 pooled buttons and 3 paths, index ends at 3, so the last two buttons
            // are removed.
            if (index < barButtons.Count)
            {
                while (index < barButtons.Count)
                {
                    var element = barButtons.Last();
                    recentFilesBar.Manager.Items.Remove(element);
                    barButtons.Remove(element);
                }
            }
        }

        private void PopulateBarItem(BarButtonItem item, int index, string file)
        {
            // For index 2 and a path ending in report.xml the caption is "3 report.xml", while the
            // full path goes to the command as its parameter.
            item.Content = string.Format("{0} {1}", index + 1, Path.GetFileName(file));
            item.Command = FileContainer.RecentFile;
            item.CommandParameter = file;
            item.Name = "recentFilesBarItem_" + index;
        }
    }
}
