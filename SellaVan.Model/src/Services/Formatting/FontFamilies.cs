/*
 * Lists the system font families, cached once in a static read-only collection, and can check
 * whether a family has no symbol typefaces. Items returns a new ObservableCollection on each call,
 * so callers can change their copy without touching the cache.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;

namespace SellaVan.Model.Services.Formatting
{
    public class FontFamilies
    {
        private static ReadOnlyCollection<FontFamily> itemsCore;
        private static IEnumerable<FontFamily> ItemsCore
        {
            get 
            {
                // The list is built on first access and reused for the rest of the process.
                return itemsCore ?? ( itemsCore = new ReadOnlyCollection<FontFamily>(Fonts.SystemFontFamilies.ToList()) ) ; 
            }
        }

        public static bool IsValidFamily(FontFamily fontFamily)
        {
            foreach (var typeface in fontFamily.GetTypefaces())
            {
                try
                {
                    GlyphTypeface glyph;
                    // Typefaces without a glyph typeface are skipped. The first symbol typeface,
                    // or any exception while reading one, makes the whole family invalid.
                    if (typeface.TryGetGlyphTypeface(out glyph) && glyph.Symbol)
                    {
                        return false;
                    }
                }
                catch (System.Exception)
                {
                    return false;
                }
            }

		    return true;
        }
        
        public ObservableCollection<FontFamily> Items
        {
            get
            {
                return new ObservableCollection<FontFamily>(ItemsCore);
            }
        }
    }
}
