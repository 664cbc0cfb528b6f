/*
 * Rebuilds the language submenu from pairs of culture ID and display name. Each call clears the
 * submenu's links and reuses existing check items by position, creating more as needed. It sets
 * each item's name, flag, check state and select-language command, then removes items left over
 * from a longer earlier list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using SellaVan.Common.Application;
using SellaVan.UI.Wpf.UIConstants;
using SellaVan.UI.Wpf.UserCommands.Containers;
using DevExpress.Xpf.Bars;

namespace SellaVan.UI.Wpf.Services
{
    internal class LanguagesUIProvider : ILanguagesUIProvider
    {
        private readonly BarSubItem languagesBar;
        /// <summary>
        /// Items created so far, in menu order; index i holds the item for the i-th language of the
        /// latest Update, and each is also registered with the bar manager.
        /// </summary>
        private readonly List<BarCheckItem> barButtons = new List<BarCheckItem>();

        public LanguagesUIProvider(BarSubItem rootBar)
        {
            this.languagesBar = rootBar;            
        }

        public void Update(IEnumerable<KeyValuePair<String, String>> languages, IEnumerable<KeyValuePair<String, BitmapSource>> languagesFlags, String defaultCulture)
        {
            if (languagesBar == null)
                return;

            // Links are cleared and re-added on every call, while the items behind them are kept
            // for reuse.
            languagesBar.ItemLinks.Clear();

            BarCheckItem button;
            int count = 0;
            foreach (var item in languages)
            {
                if (barButtons.Count > count)
                {
                    button = barButtons[count];
                    PopulateBarItem(button, count, item.Value, item.Key);
                }
                else
                {
                    button = new BarCheckItem();
                    PopulateBarItem(button, count, item.Value, item.Key);
                    // A new item is registered with the bar manager before a link to it is
                    // created.
                    languagesBar.Manager.Items.Add(button);
                    barButtons.Add(button);
                }
                SetGlyph(button, languagesFlags, item.Key);
                SetCheck(button, item.Key, defaultCulture);
                languagesBar.ItemLinks.Add(button.CreateLink());

                count++;
            }
            if (count < barButtons.Count)
            {
                // Trims from the end. Example: four items from an earlier call and two languages
                // now leave count at 2, so the last two items are removed from the manager and the
                // list.
                while(count < barButtons.Count)
                {
                    var lastButton = barButtons.Last();
                    languagesBar.Manager.Items.Remove(lastButton);
                    barButtons.Remove(lastButton);
                }
            }
        }

        private static void SetCheck(BarCheckItem button, string key, string culture)
        {
            // Plain string equality, so only the key that exactly matches defaultCulture, case
            // included, is checked.
            button.IsChecked = key == culture;
        }

        private static void PopulateBarItem(BarCheckItem item, Int32 index, String languageName, String cultureId)
        {
            item.Content = languageName;
            // The shared GroupIndex puts every language item in the same check group.
            item.GroupIndex = (int)MenuGroupIndexes.Languages;
            item.Command = ViewContainer.SelectLanguage;
            item.CommandParameter = cultureId;
            // Names follow position, so a reused item keeps the name of its slot.
            item.Name = "languagesFilesBarItem_" + index;
        }

        private static void SetGlyph(BarCheckItem item, IEnumerable<KeyValuePair<String, BitmapSource>> languagesFlags, String cultureId)
        {
            // A culture with no flag entry gets the default pair, whose Value is null, so the item
            // has no glyph.
            item.Glyph = languagesFlags.FirstOrDefault(lf => lf.Key == cultureId).Value;
        }
    }
}
