// Stand-in for DevExpress WPF Editors: SpinEdit, a numeric editor (EditValue is a decimal, or keeps the numeric
// type of the value it was given); the Up and Down keys step the value by one.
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
            value = parsed ? AsValueType(number) : null;
            return value != null;
        }

        /// <summary>The number as the type of the present value (a decimal when there is none); null when it does not fit.</summary>
        private object AsValueType(decimal number)
        {
            object current = EditValue;
            if (current == null || current is decimal || current is string || !(current is System.IConvertible))
                return number;
            try
            {
                return System.Convert.ChangeType(number, current.GetType(), CultureInfo.CurrentCulture);
            }
            catch (System.OverflowException)
            {
                return null;
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key != Key.Up && e.Key != Key.Down)
                return;
            PostText();
            decimal current = EditValue == null ? 0m : System.Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
            object next = AsValueType(current + (e.Key == Key.Up ? 1m : -1m));
            if (next != null)
                EditValue = next;
            e.Handled = true;
        }
    }
}
