/*
 * Declares saveable toolbar layout settings kept as a list of BarSettingsItem entries.
 */
using System.Collections.Generic;
using SellaVan.Common.Application.Toolbars;

namespace SellaVan.Common.Application.Settings
{
    public interface IToolbarsLayoutSettings : ISaveableSettings
    {
        List<BarSettingsItem> Items { get; set; }
    }
}
