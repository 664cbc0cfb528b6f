/*
 * Holds toolbar layout entries in a list that starts empty and can be replaced through the public
 * setter. Save passes the current list to a new writer and then signals listeners.
 */
#region

using System;
using System.Collections.Generic;
using SellaVan.Common.Application.Settings;
using SellaVan.Common.Application.Toolbars;
using SellaVan.Common.Utils.Settings.Writers;

#endregion

namespace SellaVan.Common.Utils.Settings
{
    public class ToolbarsLayoutSettings : IToolbarsLayoutSettings
    {
        public ToolbarsLayoutSettings()
        {
            Items = new List<BarSettingsItem>();
        }

        #region IToolbarsLayoutSettings Members

        public List<BarSettingsItem> Items { get; set; }

        #endregion

        #region ISaveableSettings Members

        public event EventHandler Saved;

        public void Save()
        {
            new ToolbarsLayoutWriter().Write(Items);
            // Without this check, raising an event that has no handlers would throw a
            // NullReferenceException.
            if (Saved != null)
                Saved(this, EventArgs.Empty);
        }
        #endregion
    }
}
