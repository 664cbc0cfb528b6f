/*
 * Drop-down colour picker: a toggle button shows the current colour, and a popup holds rows of
 * palette buttons plus a button that opens the advanced dialog. Palette choices reach the control
 * through SelectColorCommand, whose parameter is a colour string parsed into a new brush for
 * CurrentColor. The palette click handler only closes the popup and leaves the event unhandled.
 * The advanced path seeds the dialog with the current colour and writes CurrentColor only when the
 * dialog is confirmed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SellaVan.UI.Wpf.Controls.ColorPicker
{
    /// <summary>
    /// Interaction logic for ColorPickerControlView.xaml
    /// </summary>
    public partial class ColorPickerControlView
    {
        /// <summary>
        /// DependencyProperty CurrentColor holding the brush of the currently selected color.
        /// </summary>
        public static DependencyProperty CurrentColorProperty = DependencyProperty.Register("CurrentColor", typeof(SolidColorBrush),
                                                                                            typeof(ColorPickerControlView),
                                                                                            new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// RoutedUICommand to select a color given as the command parameter.
        /// </summary>
        public static RoutedUICommand SelectColorCommand = new RoutedUICommand("SelectColorCommand", "SelectColorCommand",
                                                                               typeof(ColorPickerControlView));

        /// <summary>
        /// Property CurrentColor of the type SolidColorBrush is used to get 
        /// (set) the value of the color currently selected in the view.
        /// </summary>
        public SolidColorBrush CurrentColor
        {
            get { return (SolidColorBrush)GetValue(CurrentColorProperty); }
            set { SetValue(CurrentColorProperty, value); }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ColorPickerControlView()
        {
            InitializeComponent();
            // Registers the handler on this control, so SelectColorCommand routed up to it
            // replaces CurrentColor.
            CommandBindings.Add(new CommandBinding(SelectColorCommand, SelectColorCommandExecute));
        }

        /// <summary>
        /// Executes command SelectColorCommand.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event additional data</param>
        private void SelectColorCommandExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // The parameter must be text that ColorConverter understands, such as a named colour
            // or "#FF0000". A null parameter or an unparseable string throws here.
            CurrentColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(e.Parameter.ToString()));
        }

        /// <summary>
        /// handles colour clicks
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event additional data</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = false;
            e.Handled = false;
        }

        private void MoreColorsClicked(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = false;
            // The dialog opens on the current brush's colour, so cancelling it leaves CurrentColor
            // unchanged.
            var colorPicker = new AdvancedColorPickerDialog(CurrentColor.Color);
            if (colorPicker.ShowDialog() == true)
            {
                CurrentColor = new SolidColorBrush(colorPicker.SelectedColor);
                popup.IsOpen = false;
            }
        }
    }
}
