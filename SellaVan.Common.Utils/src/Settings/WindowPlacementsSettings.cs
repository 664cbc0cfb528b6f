/*
 * Stores window placement entries and saves them in one step: a writer created on each call writes
 * the current Items, then Saved fires with empty event arguments.
 */
#region

using System;
using System.Collections.Generic;
using SellaVan.Common.Application.Settings;
using SellaVan.Common.Application.Window;
using SellaVan.Common.Utils.Settings.Writers;

#endregion

namespace SellaVan.Common.Utils.Settings
{
    public class WindowPlacementsSettings : IWindowPlacementsSettings
    {
        public WindowPlacementsSettings()
        {
            Items = new List<WindowPlacementItem>();
        }

        #region IWindowPlacementsSettings Members

        public List<WindowPlacementItem> Items { get; set; }

        #endregion

        #region ISaveableSettings Members

        public event EventHandler Saved;

        public void Save()
        {
            new WindowPlacementsWriter().Write(Items);
            // Listeners hear only of a successful write, because any exception from Write leaves
            // Save before this point.
            if (Saved != null)
                Saved(this, EventArgs.Empty);
        }
        #endregion
    }
}
