/*
 * Links a bar combo box to the font-size list, which shows sizes in WinForms format while callers
 * deal in WPF format. Update fills the list, Select converts a WPF size for display, and
 * CommandParameter converts the chosen entry back.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpf.Bars;
using SellaVan.Common.Application.Formatting;
using SellaVan.Common.Utils.Font;

namespace SellaVan.UI.Wpf.Services.Formatting
{
    internal class FontSizesUIProvider : ComboBoxEditUIProvider, IFontSizesUIProvider
    {
        public FontSizesUIProvider(BarEditItem barEditItem)
            : base(barEditItem)
        {            
        }

        protected override Object CommandParameter
        {
            get
            {
                String text = BarEditItem.EditValue.ToString();
                bool contains = Items.Contains(text);
                return contains ? (Object)FontSizeConverter.ConvertFontSizeToWpfFormat(Convert.ToDouble(text)) : null;
            }
        }

        public void Update(IEnumerable<string> fontSizes)
        {
            PopulateItems(fontSizes);
        }

        public void Select(double? fontSize)
        {
            UnsubscribeFromEvents();
            // A null size sets EditValue to null, so no size is shown.
            BarEditItem.EditValue = fontSize.HasValue ? FontSizeConverter.ConvertFontSizeToWinFormsFormat(fontSize.Value).ToString() : null;
            SubscribeToEvents();
        }
    }
}
