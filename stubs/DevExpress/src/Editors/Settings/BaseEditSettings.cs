// Stand-in for DevExpress WPF Editors: edit settings, the description of the editor a bar edit item shows.
using System.Windows;
using System.Windows.Data;

namespace DevExpress.Xpf.Editors.Settings
{
    public abstract class BaseEditSettings : DependencyObject
    {
        /// <summary>Creates an editor as these settings describe it.</summary>
        public abstract FrameworkElement CreateEditor();
    }

    public class ComboBoxEditSettings : BaseEditSettings
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(System.Collections.IEnumerable), typeof(ComboBoxEditSettings));

        public System.Collections.IEnumerable ItemsSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public override FrameworkElement CreateEditor()
        {
            var editor = new ComboBoxEdit();
            editor.SetBinding(ComboBoxEdit.ItemsSourceProperty, new Binding("ItemsSource") { Source = this });
            return editor;
        }
    }
}
