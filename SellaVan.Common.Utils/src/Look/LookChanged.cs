/*
 * The look shared by a set of regions or looks: each value is the one they all have, or null
 * where they differ (or where there is none).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Utils.Look
{
    /// <summary>
    /// All eleven values are fixed in the constructor and the setters are private, so later changes
    /// to the looks are not reflected.
    /// </summary>
    public class LookChanged : ILookChanged
    {
        /// <summary>
        /// Regions that are not IRegionLook, and looks that are null, are dropped first, so they
        /// neither make a value null nor count as a differing value.
        /// </summary>
        public LookChanged(IEnumerable<IRegion> regions)
            : this(regions.OfType<IRegionLook>().Select(region => region.Look).Where(look => look != null))
        {
        }

        public LookChanged(IEnumerable<ILook> looks)
        {
            // Read into a list once, because each of the eleven calls below walks the looks again.
            var list = looks.ToList();
            FontFamily = Common(list, look => look.FontFamily);
            FontSize = CommonValue(list, look => look.FontSize);
            FontStretch = CommonValue(list, look => look.FontStretch);
            FontWeight = CommonValue(list, look => look.FontWeight);
            FontStyle = CommonValue(list, look => look.FontStyle);
            Underline = CommonValue(list, look => look.Underline);
            Strikeout = CommonValue(list, look => look.Strikeout);
            Superscript = CommonValue(list, look => look.Superscript);
            Subscript = CommonValue(list, look => look.Subscript);
            ForeColor = Common(list, look => look.ForeColor);
            BackgroundColor = Common(list, look => look.BackgroundColor);
        }

        public FontFamily FontFamily { get; private set; }
        public double? FontSize { get; private set; }
        public FontStretch? FontStretch { get; private set; }
        public FontWeight? FontWeight { get; private set; }
        public FontStyle? FontStyle { get; private set; }

        public bool? Underline { get; private set; }
        public bool? Strikeout { get; private set; }
        public bool? Superscript { get; private set; }
        public bool? Subscript { get; private set; }

        public Brush ForeColor { get; private set; }
        public Brush BackgroundColor { get; private set; }

        private static T Common<T>(List<ILook> looks, Func<ILook, T> value) where T : class
        {
            // Distinct uses the default equality of T, and Take(2) stops once a second value
            // appears. Exactly one value is kept; no looks or two values give null, and a null
            // shared by every look also gives null.
            var values = looks.Select(value).Distinct().Take(2).ToList();
            return values.Count == 1 ? values[0] : null;
        }

        private static T? CommonValue<T>(List<ILook> looks, Func<ILook, T> value) where T : struct
        {
            var values = looks.Select(value).Distinct().Take(2).ToList();
            // Font sizes 12, 12 and 14 give null, while 12 and 12 give 12; null stands both for an
            // empty set and for a mix.
            return values.Count == 1 ? values[0] : (T?)null;
        }
    }
}
