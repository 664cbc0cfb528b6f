/*
 * Links a DevExpress bar combo box to the font-family list: Update fills its items, Select shows a
 * given font, and CommandParameter supplies the chosen name to the item's command.
 */
using System;
using System.Collections.Generic;
using SellaVan.Common.Application.Formatting;
using DevExpress.Xpf.Bars;

namespace SellaVan.UI.Wpf.Services.Formatting
{
    internal class FontFamiliesUIProvider : ComboBoxEditUIProvider, IFontFamiliesUIProvider
    {
        public FontFamiliesUIProvider(BarEditItem barEditItem)
            : base(barEditItem)
        {            
        }

        protected override Object CommandParameter
        {
            get
            {
                String text = BarEditItem.EditValue.ToString();
                bool contains = Items.Contains(text);
                // Only a name present in Items is passed on; typed text that matches no item
                // yields null.
                return contains ? text : null;
            }
        }

        public void Update(IEnumerable<String> fontNames)
        {
            PopulateItems(fontNames);
        }

        public void Select(String fontName)
        {
            // Events are off while EditValue is set, so the base class's handlers do not see this
            // change; they are then restored.
            UnsubscribeFromEvents();
            BarEditItem.EditValue = fontName;
            SubscribeToEvents();
        }
    }
}
