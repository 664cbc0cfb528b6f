/*
 * Declares a UI provider bound to one IFontStyle, which takes untyped values for it.
 */
using System;

namespace SellaVan.Common.Application.Formatting
{
    public interface IFontStylesUIProvider
    {
        IFontStyle SupportedStyle { get; }

        void SetValue(Object value);
    }
}
