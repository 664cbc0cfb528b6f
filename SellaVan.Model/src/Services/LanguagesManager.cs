/*
 * Holds the supported UI languages with their captions and flag images, keyed by culture name, and
 * applies the chosen culture. The constructor applies the culture saved in settings. The
 * dictionaries stay empty until RegisterProvider fills them, and then the provider gets captions,
 * flags and the current culture. SelectLanguage sets the current thread's UI culture, refreshes
 * the provider and writes the choice back to settings.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using System.Threading;
using System.Globalization;

using SellaVan.Common.Application;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;
using SellaVan.Common.Utils.Image;
using SellaVan.Common.Application.Settings;

namespace SellaVan.Model.Services
{
	class LanguagesManager : ILanguagesManager
	{
		readonly Dictionary<string, string> languagesDictionary = new Dictionary<string, string>();
		readonly Dictionary<string, BitmapSource> languagesFlagsDictionary = new Dictionary<string, BitmapSource>();

		private ILanguagesUIProvider languagesUIProvider;
		private string currentCultureName;

		public LanguagesManager()
		{
			// Selecting the saved culture also saves the settings again during construction.
			SelectLanguage(Program.Instance.Settings.CultureName);
		}

		public Dictionary<string, string> LanguagesDictionary 
		{
			get
			{
				// A copy is returned, so callers cannot change the manager's own table.
				return new Dictionary<string, string>(languagesDictionary);
			}
		}

		public Dictionary<string, BitmapSource> LanguagesFlagsDictionary
		{
			get
			{
				return new Dictionary<string, BitmapSource>(languagesFlagsDictionary);
			}
		}

		public void RegisterProvider(ILanguagesUIProvider languages)
		{
			languagesUIProvider = languages;

			LoadLanguages();
			LoadLanguagesFlags();
			UpdateUI();
		}

		public void SelectLanguage(string cultureName)
		{
			currentCultureName = cultureName;
			// Only the current thread's UI culture changes; CreateSpecificCulture throws for a
			// name it does not recognise, and then nothing is stored or saved.
			Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(cultureName);

			UpdateUI();

			Program.Instance.Settings.CultureName = cultureName;
			Program.Instance.Settings.Save();
		}

		private void LoadLanguages()
		{
			// Clearing first lets RegisterProvider run more than once without Add throwing on a
			// duplicate key.
			languagesDictionary.Clear();
			languagesDictionary.Add("en-EN", Resources.LanguageEnglishCaption);
			languagesDictionary.Add("nl-NL", Resources.LanguageDutchCaption);
			languagesDictionary.Add("de-DE", Resources.LanguageGermanCaption);
			languagesDictionary.Add("fr-FR", Resources.LanguageFrenchCaption);
			languagesDictionary.Add("it-IT", Resources.LanguageItalianCaption);
			languagesDictionary.Add("ro-RO", Resources.LanguageRomanianCaption);
		}

		private void LoadLanguagesFlags()
		{
			languagesFlagsDictionary.Clear();
			languagesFlagsDictionary.Add("en-EN", BitmapResources.en_EN_16);
			languagesFlagsDictionary.Add("nl-NL", BitmapResources.nl_NL_16);
			languagesFlagsDictionary.Add("de-DE", BitmapResources.de_DE_16);
			languagesFlagsDictionary.Add("fr-FR", BitmapResources.fr_FR_16);
			languagesFlagsDictionary.Add("it-IT", BitmapResources.it_IT_16);
			languagesFlagsDictionary.Add("ro-RO", BitmapResources.ro_RO_16);
		}

		private void UpdateUI()
		{
			if (languagesUIProvider != null)
			{
				// The provider receives the manager's own dictionaries, not the copies handed out
				// by the public properties.
				languagesUIProvider.Update(languagesDictionary, languagesFlagsDictionary, currentCultureName);
			}
		}
	}
}
