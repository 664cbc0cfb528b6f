// Stand-in for DevExpress WPF Editors: SpinEdit, a numeric editor (EditValue is a decimal); the Up and Down
// keys step the value by one.
using System.Globalization;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    public class SpinEdit : TextEdit
    {
        protected override bool PostsWhileTyping
        {
            get { return false; }
        }

        protected override string FormatValue(object value)
        {
            return value == null ? string.Empty : System.Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture);
        }

        protected override bool TryParseText(string text, out object value)
        {
            decimal number;
            bool parsed = decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
            value = number;
            return parsed;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key != Key.Up && e.Key != Key.Down)
                return;
            PostText();
            decimal current = EditValue == null ? 0m : System.Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
            EditValue = current + (e.Key == Key.Up ? 1m : -1m);
            e.Handled = true;
        }
    }
}
