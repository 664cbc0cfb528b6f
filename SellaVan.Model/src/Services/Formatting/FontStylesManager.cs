/*
 * Routes style values to one UI provider per supported style. Registering another provider for the
 * same style replaces the first, and values for styles with no provider are dropped.
 */
using System.Collections.Generic;

using SellaVan.Common.Application.Formatting;

namespace SellaVan.Model.Services.Formatting
{
	class FontStylesManager : IFontStylesManager
	{
		Dictionary<IFontStyle, IFontStylesUIProvider> uiProviders = new Dictionary<IFontStyle, IFontStylesUIProvider>();

		public void RegisterProvider(IFontStylesUIProvider uiProvider)
		{
			uiProviders[uiProvider.SupportedStyle] = uiProvider;
		}

		public void SetValue(IFontStyle fontStyle, object value)
		{
			if (uiProviders.ContainsKey(fontStyle))
			{
				uiProviders[fontStyle].SetValue(value);
			}
		}
	}
}
