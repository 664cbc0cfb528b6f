// Stand-in for DevExpress WPF Printing: export settings, attached properties that tell how an element is to be
// exported (as a panel, an image, hidden, ...) and with which border and text font.
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.Printing
{
    public enum TargetType
    {
        Default,
        Panel,
        Hidden,
        Image
    }

    /// <summary>
    /// Only setters are offered here, while DevExpress also has matching getters. The shown
    /// SimpleLink never reads these values, so setting them has no effect on the pages it builds.
    /// </summary>
    public static class ExportSettings
    {
        public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.RegisterAttached(
            "BorderThickness", typeof(Thickness), typeof(ExportSettings), new PropertyMetadata(new Thickness()));

        public static readonly DependencyProperty TargetTypeProperty = DependencyProperty.RegisterAttached(
            "TargetType", typeof(TargetType), typeof(ExportSettings), new PropertyMetadata(TargetType.Default));

        public static void SetBorderThickness(DependencyObject element, Thickness value)
        {
            element.SetValue(BorderThicknessProperty, value);
        }

        public static void SetTargetType(DependencyObject element, TargetType value)
        {
            element.SetValue(TargetTypeProperty, value);
        }
    }

    /// <summary>
    /// The font settings are likewise only stored on the element. No shown page building reads them
    /// back.
    /// </summary>
    public static class TextExportSettings
    {
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.RegisterAttached(
            "FontSize", typeof(double), typeof(TextExportSettings), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.RegisterAttached(
            "FontFamily", typeof(FontFamily), typeof(TextExportSettings));

        public static readonly DependencyProperty FontStyleProperty = DependencyProperty.RegisterAttached(
            "FontStyle", typeof(FontStyle), typeof(TextExportSettings), new PropertyMetadata(FontStyles.Normal));

        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.RegisterAttached(
            "FontWeight", typeof(FontWeight), typeof(TextExportSettings), new PropertyMetadata(FontWeights.Normal));

        public static void SetFontSize(DependencyObject element, double value)
        {
            element.SetValue(FontSizeProperty, value);
        }

        public static void SetFontFamily(DependencyObject element, FontFamily value)
        {
            element.SetValue(FontFamilyProperty, value);
        }

        public static void SetFontStyle(DependencyObject element, FontStyle value)
        {
            element.SetValue(FontStyleProperty, value);
        }

        public static void SetFontWeight(DependencyObject element, FontWeight value)
        {
            element.SetValue(FontWeightProperty, value);
        }
    }
}
