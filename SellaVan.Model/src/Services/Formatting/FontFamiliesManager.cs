/*
 * Sends the sorted names of the system font families to a registered UI provider and keeps its
 * selection matched to the chosen font name. Select may be called before a provider exists. The
 * name is stored and pushed once RegisterProvider runs, and until then every UI update does
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SellaVan.Common.Application.Formatting;

namespace SellaVan.Model.Services.Formatting
{
	class FontFamiliesManager : IFontFamiliesManager
	{
		private IFontFamiliesUIProvider fontFamiliesUIProvider;
		private string[] fontNames;
		private String currentFontName;

		public void RegisterProvider(IFontFamiliesUIProvider fontFamiliesProvider)
		{
			fontFamiliesUIProvider = fontFamiliesProvider;
			PopulateFontNames();
		}

		public void Select(string fontName)
		{
			currentFontName = fontName;
			UpdateCurrentSelection();
		}

		private void PopulateFontNames()
		{
			var fontFamilies = new FontFamilies();
			// Each entry is the family's Source string, sorted with the default string comparer.
			List<String> names = fontFamilies.Items.Select(ff => ff.Source).ToList();
			names.Sort();

			fontNames = names.ToArray();
			UpdateUI();
		}

		private void UpdateUI()
		{
			if (fontFamiliesUIProvider != null)
			{
				fontFamiliesUIProvider.Update(fontNames);
				// The selection is pushed again after the list, so the provider shows it against
				// the new names.
				UpdateCurrentSelection();
			}
		}

		private void UpdateCurrentSelection()
		{
			if (fontFamiliesUIProvider != null)
			{
				fontFamiliesUIProvider.Select(currentFontName);
			}
		}
	}
}
