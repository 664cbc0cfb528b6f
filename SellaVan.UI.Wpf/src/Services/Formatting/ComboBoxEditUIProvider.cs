/*
 * Base class for toolbar combo boxes that run the bar item's command when its edit value changes
 * and manage the text highlight in the editor behind it. The constructor takes the item's settings
 * and subscribes to value changes, but the editor itself is only found once the item has loaded.
 * Derived classes supply the command parameter, fill the list through PopulateItems, and can
 * detach and reattach the value handler around their own changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;

namespace SellaVan.UI.Wpf.Services.Formatting
{
    internal abstract class ComboBoxEditUIProvider
    {

        #region Protected Properties

        /// <summary>
        /// Supplied by derived classes; when it returns null the command is not executed.
        /// </summary>
        protected abstract object CommandParameter { get; }

        protected BarEditItem BarEditItem
        {
            get;
            private set;
        }

        protected ComboBoxEditSettings ComboBoxEditSettings
        {
            get;
            private set;
        }

        #endregion

        #region Private Properties

        private ComboBoxEdit ComboBoxEdit
        {
            get;
            set;
        }

        private int PreviousSelectedIndex
        {
            get;
            set;
        }

        protected List<string> Items
        {
            get;
            private set;
        }
        
        #endregion

        #region Constructors

        protected ComboBoxEditUIProvider(BarEditItem barEditItem)
        {
            this.BarEditItem = barEditItem;

            // PopulateItems relies on this being a ComboBoxEditSettings; with other settings the
            // cast leaves null.
            this.ComboBoxEditSettings = this.BarEditItem.EditSettings as ComboBoxEditSettings;

            this.SubscribeToEvents();

            // The editor exists only after loading, so its handlers are attached in
            // BarEditItemLoaded.
            this.BarEditItem.Loaded += this.BarEditItemLoaded;
        }

        #endregion


        #region Protected Methods

        protected void SubscribeToEvents()
        {
            this.BarEditItem.EditValueChanged += this.BarEditItemValueChanged;
        }

        /// <summary>
        /// Paired with SubscribeToEvents, it lets EditValue change without running the command.
        /// </summary>
        protected void UnsubscribeFromEvents()
        {
            this.BarEditItem.EditValueChanged -= this.BarEditItemValueChanged;
        }

        protected void PopulateItems(IEnumerable<string> items)
        {
            // The sequence is copied, so later changes to the source do not reach ItemsSource.
            this.Items = new List<string>(items);

            this.ComboBoxEditSettings.ItemsSource = this.Items;
        }

        #endregion

        #region Private Methods

        private void BarEditItemValueChanged(object sender, RoutedEventArgs e)
        {
            if (this.BarEditItem.Command != null && this.BarEditItem.EditValue != null)
            {
                object commandParameter = this.CommandParameter;
                if (commandParameter != null)
                {
                    this.BarEditItem.Command.Execute(commandParameter);
                }
            }
        }

        private void BarEditItemLoaded(object sender, RoutedEventArgs e)
        {
            // Only the first link is checked; if it has no ComboBoxEdit, no editor handlers are
            // attached.
            this.ComboBoxEdit = (this.BarEditItem.Links.Count > 0 && (this.BarEditItem.Links[0] is BarEditItemLink) ? (this.BarEditItem.Links[0] as BarEditItemLink).Editor as ComboBoxEdit : null);

            if (this.ComboBoxEdit != null)
            {
                this.ComboBoxEdit.PopupOpened += this.ComboBoxEditPopupOpened;

                this.ComboBoxEdit.PreviewMouseLeftButtonUp += this.ComboBoxEditPreviewMouseLeftButtonUp;
                this.ComboBoxEdit.GotKeyboardFocus += this.ComboBoxEditGotKeyboardFocus;
                this.ComboBoxEdit.LostKeyboardFocus += this.ComboBoxEditLostKeyboardFocus;
                this.ComboBoxEdit.KeyDown += this.ComboBoxEditKeyDown;
            }
        }

        private void ComboBoxEditPopupOpened(object sender, RoutedEventArgs e)
        {
            this.SelectAll();
        }

        private void ComboBoxEditPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A double-click has ClickCount 2, so only a single click selects all the text.
            if (e.ClickCount == 1)
            {
                this.SelectAll();
            }
        }

        private void ComboBoxEditGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Kept as the restore point for SelectNone if focus leaves on text matching no item.
            this.PreviousSelectedIndex = this.ComboBoxEdit.SelectedIndex;
            this.SelectAll();
        }

        private void ComboBoxEditLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.SelectNone();
        }

        private void ComboBoxEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.SelectNone();
                // Enter makes the current choice the new restore point.
                this.PreviousSelectedIndex = this.ComboBoxEdit.SelectedIndex;
            }
        }

        private void SelectAll()
        {
            // A selected item "Arial" highlights 5 characters; no item or a non-string item
            // highlights none.
            string selectedText = (this.ComboBoxEdit.SelectedItem is string ? this.ComboBoxEdit.SelectedItem as string : string.Empty);
            this.ComboBoxEdit.Select(0, selectedText.Length);
        }

        private void SelectNone()
        {
            this.ComboBoxEdit.Select(0, 0);
            // SelectedItem is null when the typed text matches no item, e.g. focusing at index 3,
            // typing "xyz" and leaving restores index 3.
            if (this.ComboBoxEdit.SelectedItem == null)
            {
                this.ComboBoxEdit.SelectedIndex = PreviousSelectedIndex;
            }
        }

        #endregion
    }
}
