/*
 * Declares saveable window placement settings kept as a list of WindowPlacementItem entries.
 */
using System.Collections.Generic;
using SellaVan.Common.Application.Window;

namespace SellaVan.Common.Application.Settings
{
    public interface IWindowPlacementsSettings : ISaveableSettings
    {
        List<WindowPlacementItem> Items { get; set; }
    }
}
