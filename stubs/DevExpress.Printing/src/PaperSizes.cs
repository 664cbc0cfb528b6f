// Stand-in for DevExpress WPF Printing: the sizes (portrait, in device-independent pixels) of the common
// standard paper kinds, and their print-ticket media sizes.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Printing;
using System.Windows;

namespace DevExpress.Xpf.Printing
{
    internal static class PaperSizes
    {
        private const double DipsPerInch = 96.0;
        private const double DipsPerMillimetre = 96.0 / 25.4;

        /// <summary>
        /// Only nine paper kinds are known here, whereas DevExpress supports the whole PaperKind
        /// set. For any other kind, both lookups give false. SimpleLink then sizes the page from
        /// its content plus margins and leaves the print ticket's media size unchanged.
        /// </summary>
        private static readonly Dictionary<PaperKind, PageMediaSize> MediaSizes = new Dictionary<PaperKind, PageMediaSize>
        {
            { PaperKind.Letter, new PageMediaSize(PageMediaSizeName.NorthAmericaLetter, 8.5 * DipsPerInch, 11 * DipsPerInch) },
            { PaperKind.Legal, new PageMediaSize(PageMediaSizeName.NorthAmericaLegal, 8.5 * DipsPerInch, 14 * DipsPerInch) },
            { PaperKind.Executive, new PageMediaSize(PageMediaSizeName.NorthAmericaExecutive, 7.25 * DipsPerInch, 10.5 * DipsPerInch) },
            { PaperKind.Tabloid, new PageMediaSize(PageMediaSizeName.NorthAmericaTabloid, 11 * DipsPerInch, 17 * DipsPerInch) },
            { PaperKind.A3, new PageMediaSize(PageMediaSizeName.ISOA3, 297 * DipsPerMillimetre, 420 * DipsPerMillimetre) },
            { PaperKind.A4, new PageMediaSize(PageMediaSizeName.ISOA4, 210 * DipsPerMillimetre, 297 * DipsPerMillimetre) },
            { PaperKind.A5, new PageMediaSize(PageMediaSizeName.ISOA5, 148 * DipsPerMillimetre, 210 * DipsPerMillimetre) },
            { PaperKind.B4, new PageMediaSize(PageMediaSizeName.JISB4, 257 * DipsPerMillimetre, 364 * DipsPerMillimetre) },
            { PaperKind.B5, new PageMediaSize(PageMediaSizeName.JISB5, 182 * DipsPerMillimetre, 257 * DipsPerMillimetre) }
        };

        public static bool TryGetSize(PaperKind kind, out Size size)
        {
            PageMediaSize mediaSize;
            bool found = MediaSizes.TryGetValue(kind, out mediaSize);
            size = found ? new Size(mediaSize.Width.Value, mediaSize.Height.Value) : default(Size);
            return found;
        }

        /// <summary>The print ticket's media size (portrait, in device-independent pixels) of a paper kind.</summary>
        public static bool TryGetMediaSize(PaperKind kind, out PageMediaSize mediaSize)
        {
            return MediaSizes.TryGetValue(kind, out mediaSize);
        }
    }
}
