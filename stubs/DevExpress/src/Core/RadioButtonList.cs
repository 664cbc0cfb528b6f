// Stand-in for DevExpress WPF Core: RadioButtonList, a list whose items show as radio buttons (one selected).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Xpf.Core
{
    public class RadioButtonList : ListBox
    {
        private static readonly DataTemplate RadioTemplate = CreateRadioTemplate();

        public RadioButtonList()
        {
            SelectionMode = SelectionMode.Single;
            BorderThickness = new Thickness(0);
            ItemTemplate = RadioTemplate;
        }

        private static DataTemplate CreateRadioTemplate()
        {
            var radio = new FrameworkElementFactory(typeof(RadioButton));
            radio.SetBinding(ContentControl.ContentProperty, new Binding());
            radio.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty,
                new Binding("IsSelected")
                {
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ListBoxItem), 1),
                    Mode = BindingMode.TwoWay
                });
            return new DataTemplate { VisualTree = radio };
        }
    }
}
