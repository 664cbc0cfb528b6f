/*
 * Converts between device pixels, WPF device-independent pixels (1/96 inch) and the printing
 * unit (1/100 inch).
 */
using System;
using System.Windows;

namespace SellaVan.Common.Utils.Printing
{
    public static class DPIHelper
    {
        private const double DIPixelsPerInch = 96.0;
        private const double PrintPixelsPerInch = 100.0;

        /// <summary>
        /// Filled on first use and kept, so a DPI change later in the session is not picked up.
        /// </summary>
        private static double? systemDpi;

        private static double SystemDpi
        {
            get
            {
                if (systemDpi == null)
                {
                    // A Graphics for the null window handle measures the screen; only the
                    // horizontal DPI is read, and it is used for both axes.
                    using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                    {
                        systemDpi = graphics.DpiX;
                    }
                }
                return systemDpi.Value;
            }
        }

        public static double ConvertPixelsToDIPixels(double pixels)
        {
            // At 144 DPI, 150 device pixels give 150 × 96 / 144 = 100 DI pixels; at 96 DPI the
            // value is unchanged.
            return pixels * DIPixelsPerInch / SystemDpi;
        }

        public static double ConvertDIPixelsToPixels(double diPixels)
        {
            return diPixels * SystemDpi / DIPixelsPerInch;
        }

        public static double ConvertPrintPixelsToDIPixels(double printPixels)
        {
            // 850 print units, which is 8.5 inches, give 850 × 96 / 100 = 816 DI pixels; this
            // conversion does not depend on the screen.
            return printPixels * DIPixelsPerInch / PrintPixelsPerInch;
        }

        public static Size ConvertPrintSizeToDISize(Size printSize)
        {
            return new Size(ConvertPrintPixelsToDIPixels(printSize.Width), ConvertPrintPixelsToDIPixels(printSize.Height));
        }
    }
}
