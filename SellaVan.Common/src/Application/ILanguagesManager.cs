/*
 * Declares language handling: two string-keyed dictionaries, one of names and one of flag images,
 * a UI provider hook, and selection by culture name.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace SellaVan.Common.Application
{
    public interface ILanguagesManager
    {
        Dictionary<string, string> LanguagesDictionary { get; }

        Dictionary<string, BitmapSource> LanguagesFlagsDictionary { get; }

        void RegisterProvider(ILanguagesUIProvider languagesProvider);

        void SelectLanguage(string cultureName);
    }
}
