/*
 * Remembers window bounds and state per window type across runs. Placements are loaded from the
 * application settings when the manager is built, applied to each registered window, and updated
 * and saved back to the settings when that window closes. Entries are keyed by the window's full
 * type name, so every window of the same type shares one saved placement.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Diagnostics.Contracts;

using SellaVan.Common.Application;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Window;
using SellaVan.Common.Application.Window;

namespace SellaVan.UI.Wpf.Services
{
    public class WindowPlacementManager : IWindowPlacementManager
    {
        List<WindowPlacementItem> placements = new List<WindowPlacementItem>();

        public WindowPlacementManager()
        {
            LoadFromSettings();
        }

        public void RegisterWindow(Window window)
        {
            if (window != null)
            {
                InitializeWindow(window);
            }
        }

        /// <summary>
        /// hasSavedPlacement reports whether a stored entry existed for the window's type, and it
        /// stays false for a null window.
        /// </summary>
        public void RegisterWindow(Window window, out bool hasSavedPlacement)
        {
            hasSavedPlacement = false;

            if (window != null)
            {
                InitializeWindow(window);

                WindowPlacementItem item = GetItem(window);

                if (item != null)
                {
                    hasSavedPlacement = true;
                }
            }
        }
        
        #region Private Methods

        private void InitializeWindow(Window window)
        {
            SetWindowPlacement(window);
            // The Closing handler is what records and saves the placement, so the placement of a
            // window that never registers is never stored.
            window.Closing += WindowClosing;
        }
        
        private void SetWindowPlacement(Window window)
        {
            WindowPlacementItem item = GetItem(window);

            if (item != null)
            {
                window.SetPlacement(item);
            }
        }

        private void WindowClosing(object sender, CancelEventArgs e)
        {
            Window w = sender as Window;

            WindowPlacementItem item = w.GetPlacement();
            string typeKey = sender.GetType().FullName;

            WindowPlacementItem itemInList = GetItem(typeKey);

            // An existing entry keeps its place in the list and only its bounds and state are
            // overwritten. Otherwise the newly captured item is appended.
            if (itemInList != null)
            {
                itemInList.Bounds = item.Bounds;
                itemInList.WindowState = item.WindowState;
            }
            else
            {
                placements.Add(item);
            }

            // The whole list is written and saved on every close, whether or not anything changed.
            SaveToSettings();
        }

        private WindowPlacementItem GetItem(object window)
        {
            string typeKey = window.GetType().FullName;
            return GetItem(typeKey);
        }

        private WindowPlacementItem GetItem(string typeFullName)
        {
            var item = placements.FirstOrDefault(_ => _.TypeFullName == typeFullName);
            return item;
        }

        private void LoadFromSettings()
        {
            this.placements = Program.Instance.Settings.WindowPlacements.Items;
        }

        private void SaveToSettings()
        {
            Program.Instance.Settings.WindowPlacements.Items = placements;
            Program.Instance.Settings.WindowPlacements.Save();
        }

        #endregion Private Methods
    }
}
