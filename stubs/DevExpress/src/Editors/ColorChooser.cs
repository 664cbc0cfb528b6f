// Stand-in for DevExpress WPF Editors: ColorChooser, a colour editor (Color) made of a preview and one slider
// per channel (alpha, red, green, blue).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace DevExpress.Xpf.Editors
{
    public class ColorChooser : UserControl
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register(
            "Color", typeof(Color), typeof(ColorChooser),
            new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnColorChanged));

        private readonly Slider[] sliders = new Slider[4];
        private readonly Rectangle preview = new Rectangle { Height = 40, Margin = new Thickness(2) };
        private bool updating;

        public ColorChooser()
        {
            var panel = new StackPanel { MinWidth = 200 };
            panel.Children.Add(preview);
            string[] names = { "A", "R", "G", "B" };
            for (int i = 0; i < sliders.Length; i++)
            {
                var row = new DockPanel { Margin = new Thickness(2) };
                var label = new TextBlock { Text = names[i], Width = 16 };
                DockPanel.SetDock(label, Dock.Left);
                row.Children.Add(label);
                sliders[i] = new Slider { Minimum = 0, Maximum = 255, IsSnapToTickEnabled = true, TickFrequency = 1 };
                sliders[i].ValueChanged += (sender, e) => OnSliderChanged();
                row.Children.Add(sliders[i]);
                panel.Children.Add(row);
            }
            Content = panel;
            ShowColor(Color);
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        private static void OnColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ColorChooser)d).ShowColor((Color)e.NewValue);
        }

        private void ShowColor(Color color)
        {
            preview.Fill = new SolidColorBrush(color);
            if (updating)
                return;
            updating = true;
            sliders[0].Value = color.A;
            sliders[1].Value = color.R;
            sliders[2].Value = color.G;
            sliders[3].Value = color.B;
            updating = false;
        }

        private void OnSliderChanged()
        {
            if (updating)
                return;
            updating = true;
            Color = Color.FromArgb((byte)sliders[0].Value, (byte)sliders[1].Value, (byte)sliders[2].Value, (byte)sliders[3].Value);
            updating = false;
        }
    }
}
