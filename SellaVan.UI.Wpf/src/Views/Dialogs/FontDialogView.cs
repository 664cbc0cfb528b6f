/*
 * Lets a view model choose a font through the Windows Forms font picker, exposed as a WPF element.
 * The constructor makes the view model the DataContext, binds four font values two-way and binds
 * the OK command one-way. ShowDialog turns the current values into a System.Drawing font and shows
 * the picker. Only on OK does it write the chosen family, size, style and weight back through the
 * dependency properties, so the bindings pass them to the view model before the command runs.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Data;
using SellaVan.Common.ViewModel;
using System.Windows.Forms;
using System.Drawing;
using Binding = System.Windows.Data.Binding;
using FontStyle = System.Windows.FontStyle;

namespace SellaVan.UI.Wpf.Views.Dialogs
{
    public class FontDialogView : FrameworkElement
    {
        public FontDialogView(IFontViewModel viewModel)
        {
            DataContext = viewModel;
            // Two-way so the values ShowDialog assigns after OK flow back to the view model; the
            // other font bindings below work the same way.
            SetBinding(FontFamilyProperty, new Binding("FontFamily") { Mode = BindingMode.TwoWay });
            SetBinding(FontSizeProperty, new Binding("FontSize") { Mode = BindingMode.TwoWay });
            SetBinding(FontStyleProperty, new Binding("FontStyle") { Mode = BindingMode.TwoWay });
            SetBinding(FontWeightProperty, new Binding("FontWeight") { Mode = BindingMode.TwoWay });
            // One-way, because the view only reads the command so it can run it after OK.
            SetBinding(OkCommandProperty, new Binding("OkCommand") { Mode = BindingMode.OneWay });
        }

        /// <summary>
        /// SetBinding, GetValue and SetValue use this field directly, so the registered name does
        /// not have to match the CLR property; the default is an empty family name.
        /// </summary>
        public static readonly DependencyProperty FontFamilyProperty =
            DependencyProperty.Register("FontFamilyProperty", typeof(string), typeof(FontDialogView), new PropertyMetadata(string.Empty));

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public static readonly DependencyProperty FontSizeProperty =
            DependencyProperty.Register("FontSizeProperty", typeof(double), typeof(FontDialogView), new PropertyMetadata(0.0));

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so until the binding supplies a value the default is the
        /// type's default value.
        /// </summary>
        public static readonly DependencyProperty FontStyleProperty =
            DependencyProperty.Register("FontStyleProperty", typeof(FontStyle), typeof(FontDialogView));

        public FontStyle FontStyle
        {
            get { return (FontStyle)GetValue(FontStyleProperty); }
            set { SetValue(FontStyleProperty, value); }
        }

        public static readonly DependencyProperty FontWeightProperty =
            DependencyProperty.Register("FontWeightProperty", typeof(FontWeight), typeof(FontDialogView));

        public FontWeight FontWeight
        {
            get { return (FontWeight)GetValue(FontWeightProperty); }
            set { SetValue(FontWeightProperty, value); }
        }

        public static readonly DependencyProperty OkCommandProperty =
            DependencyProperty.Register("OkCommandProperty", typeof(ICommand), typeof(FontDialogView));

        public ICommand OkCommand
        {
            get { return (ICommand)GetValue(OkCommandProperty); }
            set { SetValue(OkCommandProperty, value); }
        }

        public void ShowDialog()
        {
            // Only Italic and Bold carry over into the System.Drawing style: Oblique becomes
            // regular, and any weight other than Bold, such as SemiBold, also becomes regular.
            // Italic with Bold gives Italic | Bold. Sizes are limited to 6 through 72, and the
            // color, effects, apply and help parts are hidden.
            FontDialog fontDialog = new FontDialog
            {
                Font = new Font(FontFamily, System.Convert.ToSingle(FontSize),
                    ((FontStyle == FontStyles.Italic) ? System.Drawing.FontStyle.Italic : System.Drawing.FontStyle.Regular) |
                    ((FontWeight == FontWeights.Bold) ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular)),
                FontMustExist = true,
                MinSize = 6,
                MaxSize = 72,
                AllowScriptChange = false,
                ShowApply = false,
                ShowColor = false,
                ShowEffects = false,
                ShowHelp = false
            };

            var result=fontDialog.ShowDialog();

            // Cancel leaves every property unchanged and does not run the command.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                Font font = fontDialog.Font;
                FontFamily = font.FontFamily.Name;
                // Read in points, the same unit the picker's starting font was built in.
                FontSize = font.SizeInPoints;
                FontStyle = ((font.Style & System.Drawing.FontStyle.Italic) > 0) ?
                    FontStyles.Italic :
                    FontStyles.Normal;
                FontWeight = ((font.Style & System.Drawing.FontStyle.Bold) > 0) ?
                    FontWeights.Bold :
                    FontWeights.Normal;
                OkCommand.Execute(null);
            }

        }
    }
}
