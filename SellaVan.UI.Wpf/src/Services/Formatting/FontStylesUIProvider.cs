/*
 * Mirrors the state of one font style in a bar check button; SetValue sets the check mark from a
 * value supplied by the caller.
 */
using System;
using SellaVan.Common.Application.Formatting;
using DevExpress.Xpf.Bars;

namespace SellaVan.UI.Wpf.Services.Formatting
{
    internal class FontStylesUIProvider : IFontStylesUIProvider
    {
        private readonly BarCheckItem barButton;

        public FontStylesUIProvider(IFontStyle supportedStyle, BarCheckItem barButton)
        {
            this.barButton = barButton;
            SupportedStyle = supportedStyle;
        }

        public IFontStyle SupportedStyle { get; private set; }

        public void SetValue(object value)
        {
            var command = barButton.Command;
            // The command is detached while IsChecked changes and reattached afterwards, so the
            // state is set with no command on the button.
            barButton.Command = null;
            // Boxed true checks and boxed false unchecks; any other value, null included, leaves
            // the button in the null, indeterminate state.
            barButton.IsChecked = true.Equals(value) ? true : (false.Equals(value) ? false : null as Boolean?);
            barButton.Command = command;
        }
    }
}
