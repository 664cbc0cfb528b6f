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

        private static readonly Dictionary<PaperKind, Size> Sizes = new Dictionary<PaperKind, Size>
        {
            { PaperKind.Letter, new Size(8.5 * DipsPerInch, 11 * DipsPerInch) },
            { PaperKind.Legal, new Size(8.5 * DipsPerInch, 14 * DipsPerInch) },
            { PaperKind.Executive, new Size(7.25 * DipsPerInch, 10.5 * DipsPerInch) },
            { PaperKind.Tabloid, new Size(11 * DipsPerInch, 17 * DipsPerInch) },
            { PaperKind.A3, new Size(297 * DipsPerMillimetre, 420 * DipsPerMillimetre) },
            { PaperKind.A4, new Size(210 * DipsPerMillimetre, 297 * DipsPerMillimetre) },
            { PaperKind.A5, new Size(148 * DipsPerMillimetre, 210 * DipsPerMillimetre) },
            { PaperKind.B4, new Size(257 * DipsPerMillimetre, 364 * DipsPerMillimetre) },
            { PaperKind.B5, new Size(182 * DipsPerMillimetre, 257 * DipsPerMillimetre) }
        };

        private static readonly Dictionary<PaperKind, PageMediaSizeName> MediaSizeNames = new Dictionary<PaperKind, PageMediaSizeName>
        {
            { PaperKind.Letter, PageMediaSizeName.NorthAmericaLetter },
            { PaperKind.Legal, PageMediaSizeName.NorthAmericaLegal },
            { PaperKind.Executive, PageMediaSizeName.NorthAmericaExecutive },
            { PaperKind.Tabloid, PageMediaSizeName.NorthAmericaTabloid },
            { PaperKind.A3, PageMediaSizeName.ISOA3 },
            { PaperKind.A4, PageMediaSizeName.ISOA4 },
            { PaperKind.A5, PageMediaSizeName.ISOA5 },
            { PaperKind.B4, PageMediaSizeName.JISB4 },
            { PaperKind.B5, PageMediaSizeName.JISB5 }
        };

        public static bool TryGetSize(PaperKind kind, out Size size)
        {
            return Sizes.TryGetValue(kind, out size);
        }

        /// <summary>The print ticket's media size (portrait, in device-independent pixels) of a paper kind.</summary>
        public static bool TryGetMediaSize(PaperKind kind, out PageMediaSize mediaSize)
        {
            Size size;
            mediaSize = Sizes.TryGetValue(kind, out size)
                ? new PageMediaSize(MediaSizeNames[kind], size.Width, size.Height)
                : null;
            return mediaSize != null;
        }
    }
}
