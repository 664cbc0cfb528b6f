/*
 * Declares a manager that registers style UI providers and sets an untyped value for a given
 * style.
 */
using System;

namespace SellaVan.Common.Application.Formatting
{
    public interface IFontStylesManager
    {
        void RegisterProvider(IFontStylesUIProvider uiProvider);
        void SetValue(IFontStyle fontStyle, Object value);
    }
}
