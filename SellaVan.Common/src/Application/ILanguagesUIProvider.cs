/*
 * Declares a UI provider that gets language pairs, flag pairs and the current culture name in one
 * call.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace SellaVan.Common.Application
{
    public interface ILanguagesUIProvider
    {
        void Update(IEnumerable<KeyValuePair<string, string>> languages, IEnumerable<KeyValuePair<string, BitmapSource>> languagesFlags, string currentCultureName);
    }
}
