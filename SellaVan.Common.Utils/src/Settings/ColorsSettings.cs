/*
 * Keeps colour items in a list that starts empty. Save hands the whole list to a newly created
 * writer, then notifies Saved subscribers.
 */
#region

using System;
using System.Collections.Generic;
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Application.Settings;
using SellaVan.Common.Utils.Settings.Writers;

#endregion

namespace SellaVan.Common.Utils.Settings
{
    public class ColorsSettings : IColorsSettings
    {
        public ColorsSettings()
        {
            Items = new List<ColorItem>();
        }

        #region IColorsSettings Members

        public List<ColorItem> Items { get; set; }

        #endregion

        #region ISaveableSettings Members

        public event EventHandler Saved;

        public void Save()
        {
            new ColorsSettingsWriter().Write(Items);
            // Saved fires only after Write returns, so an exception from the writer skips the
            // notification. The null check covers the case with no subscribers.
            if (Saved != null)
                Saved(this,EventArgs.Empty);
        }
        #endregion
    }
}
