// Stand-in for DevExpress WPF Editors: TextEdit, a text box whose value (EditValue) follows its text.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// Derives from the WPF TextBox, so its text handling is that of TextBox, while the DevExpress
    /// TextEdit derives from DevExpress's own BaseEdit editor classes.
    /// </summary>
    public class TextEdit : TextBox
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(
            "EditValue", typeof(object), typeof(TextEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        private bool updating;

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (TextEdit)d;
            if (edit.updating)
                return;
            edit.updating = true;
            edit.Text = edit.FormatValue(e.NewValue);
            edit.updating = false;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (updating || !PostsWhileTyping)
                return;
            PostText();
        }

        protected override void OnLostKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            PostText();
        }

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == System.Windows.Input.Key.Return)
                PostText();
        }

        /// <summary>Writes the text to EditValue, as the editor's value type.</summary>
        protected void PostText()
        {
            object value;
            if (!TryParseText(Text, out value))
                return;
            updating = true;
            EditValue = value;
            updating = false;
        }

        /// <summary>Whether each text change reaches EditValue at once (otherwise on Enter or leaving the editor).</summary>
        protected virtual bool PostsWhileTyping
        {
            get { return true; }
        }

        protected virtual string FormatValue(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        protected virtual bool TryParseText(string text, out object value)
        {
            value = text;
            return true;
        }
    }
}
