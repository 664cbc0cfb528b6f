// Stand-in for DevExpress WPF Editors: ComboBoxEdit, an editable combo box whose value (EditValue) is the chosen
// item or, on Enter or leaving the editor, the typed text; PopupOpened is raised when its list opens.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// Derives from the WPF ComboBox, so SelectedItem, IsEditable and the dropdown come from
    /// ComboBox, while the DevExpress ComboBoxEdit derives from DevExpress's own editor classes
    /// through BaseEdit.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(
            "EditValue", typeof(object), typeof(ComboBoxEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        private bool updating;

        public ComboBoxEdit()
        {
            IsEditable = true;
            IsTextSearchEnabled = true;
        }

        public event RoutedEventHandler PopupOpened;

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        /// <summary>Selects a part of the editor's text.</summary>
        public void Select(int start, int length)
        {
            var textBox = GetTemplateChild("PART_EditableTextBox") as TextBox;
            if (textBox != null)
                textBox.Select(start, Math.Min(length, textBox.Text.Length - Math.Min(start, textBox.Text.Length)));
        }

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (ComboBoxEdit)d;
            if (edit.updating)
                return;
            edit.updating = true;
            edit.SelectedItem = e.NewValue;
            edit.Text = e.NewValue == null ? string.Empty : e.NewValue.ToString();
            edit.updating = false;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!updating && SelectedItem != null)
                Post(SelectedItem);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Return)
                Post(Text);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            if (!IsKeyboardFocusWithin && !Equals(Text, EditValue == null ? string.Empty : EditValue.ToString()))
                Post(Text);
        }

        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);
            if (PopupOpened != null)
                PopupOpened(this, new RoutedEventArgs());
        }

        private void Post(object value)
        {
            updating = true;
            EditValue = value;
            updating = false;
        }
    }
}
