/*
 * Declares a UI provider that receives sizes as strings but selects by nullable double.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Application.Formatting
{
    public interface IFontSizesUIProvider
    {
        void Update(IEnumerable<string> fontSizes);

        void Select(double? fontSize);
    }
}
