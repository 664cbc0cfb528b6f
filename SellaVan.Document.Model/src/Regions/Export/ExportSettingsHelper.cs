/*
 * Copies a look's font size, family, style and weight onto a WPF element as DevExpress text export
 * settings.
 */
using DevExpress.Xpf.Printing;
using System.Windows;
using SellaVan.Common.Look;

namespace SellaVan.Document.Model.Regions.Export
{
    class ExportSettingsHelper
    {

        internal static void SetExportSettings(DependencyObject textObject, ILook look)
        {
            // Only the size is converted, from print pixels to device-independent pixels.
            DevExpress.Xpf.Printing.TextExportSettings.SetFontSize(textObject, Common.Utils.Printing.DPIHelper.ConvertPrintPixelsToDIPixels(look.FontSize));
            DevExpress.Xpf.Printing.TextExportSettings.SetFontFamily(textObject, look.FontFamily);
            DevExpress.Xpf.Printing.TextExportSettings.SetFontStyle(textObject, look.FontStyle);
            DevExpress.Xpf.Printing.TextExportSettings.SetFontWeight(textObject, look.FontWeight);
        }

    }
}
