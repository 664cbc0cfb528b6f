/*
 * Declares color lookup by region type and color kind; colors are nullable, so a pair may have no
 * color.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace SellaVan.Common.Application.Coloring
{
    public enum ColorType
    {
        ScreenForeground,

        ScreenBackground,

        PrinterForeground,

        PrinterBackground,

        /// <summary>
        /// These three are aliases sharing the values of ScreenBackground and PrinterBackground, so
        /// a switch with both an alias and its target fails to compile.
        /// </summary>
        Background = ScreenBackground,

        FirstColor = ScreenBackground,

        Printer = PrinterBackground
    }

    public interface IColoring
    {
        Color? GetColor(Type regionType, ColorType colorType);

        void SetColors(IEnumerable<Tuple<Type, ColorType, Color?>> colors);
    }
}
