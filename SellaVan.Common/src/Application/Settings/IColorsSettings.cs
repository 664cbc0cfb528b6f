/*
 * Declares saveable color settings held as a list of ColorItem entries.
 */
using System.Collections.Generic;
using SellaVan.Common.Application.Coloring;

namespace SellaVan.Common.Application.Settings
{
    public interface IColorsSettings : ISaveableSettings
    {
        List<ColorItem> Items { get; set; }
    }
}
