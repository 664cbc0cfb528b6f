/*
 * Scales font sizes between 72-per-inch and 96-per-inch measures: 12 becomes 16 for WPF, and 16
 * becomes 12, rounded to a whole number, for WinForms.
 */
using System;

namespace SellaVan.Common.Utils.Font
{
    public class FontSizeConverter
    {
        #region Constants
        private const double WpfPixelsPerInch = 96;
        private const double GdiPixelsPerInch = 72;        
        #endregion

        public static double ConvertFontSizeToWpfFormat(double value)
        {            
            return value * WpfPixelsPerInch / GdiPixelsPerInch;            
        }

        public static double ConvertFontSizeToWinFormsFormat(double value)
        {            
            return Convert.ToInt32(Math.Round(value * GdiPixelsPerInch / WpfPixelsPerInch));            
        }
    }
}
