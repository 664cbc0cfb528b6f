/*
 * Gives a registered UI provider a fixed list of font sizes and keeps its selection matched to the
 * chosen size. A size selected before registration is stored and pushed when RegisterProvider
 * runs, and a null size is passed on as it is.
 */
using SellaVan.Common.Application.Formatting;

namespace SellaVan.Model.Services.Formatting
{
	class FontSizesManager : IFontSizesManager
	{
		/// <summary>
		/// The sizes are strings for display; the selection itself is a nullable double.
		/// </summary>
		private static readonly string[] FontSizes = new[]
		                                             	{
		                                             		"8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24",
		                                             		"26", "28", "36", "48", "72"
		                                             	};

		private IFontSizesUIProvider fontSizesUIProvider;
		private double? currentFontSize;

		public void RegisterProvider(IFontSizesUIProvider fontSizesProvider)
		{
			fontSizesUIProvider = fontSizesProvider;
			UpdateUI();
		}

		public void Select(double? fontSize)
		{
			currentFontSize = fontSize;
			UpdateCurrentSelection();
		}

		private void UpdateUI()
		{
			if (fontSizesUIProvider != null)
			{
				fontSizesUIProvider.Update(FontSizes);
				UpdateCurrentSelection();
			}
		}

		private void UpdateCurrentSelection()
		{
			if (fontSizesUIProvider != null)
			{
				fontSizesUIProvider.Select(currentFontSize);
			}
		}
	}
}
