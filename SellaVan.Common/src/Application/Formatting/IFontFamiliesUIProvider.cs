/*
 * Declares a UI provider that receives the list of font names and the selected name.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Application.Formatting
{
    public interface IFontFamiliesUIProvider
    {
        void Update(IEnumerable<string> fontNames);

        void Select(string fontName);
    }
}
