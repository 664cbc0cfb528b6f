/*
 * Holds the screen background brushes for block and reference regions as attached dependency
 * properties on one shared Instance, so WPF bindings can follow colour changes. UpdateColor is the
 * only writer here: it matches a region type name and a colour kind, then replaces the matching
 * brush.
 */
using System.Windows;
using System.Windows.Media;
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Reference;

namespace SellaVan.Common.Utils.Application
{
    public class CurrentColors : DependencyObject
    {
        public static readonly CurrentColors Instance = new CurrentColors();

        public static readonly DependencyProperty BlockScreenBackgroundProperty =
            DependencyProperty.RegisterAttached("BlockScreenBackground", typeof (Brush), typeof (CurrentColors),
                                                new FrameworkPropertyMetadata(Brushes.Transparent));


        public static readonly DependencyProperty ReferenceScreenBackgroundProperty =
            DependencyProperty.RegisterAttached("ReferenceScreenBackground", typeof (Brush), typeof (CurrentColors),
                                                new FrameworkPropertyMetadata(Brushes.Blue));


        /// <summary>
        /// Only the Background colour kind is handled, and the type string must equal the
        /// interface's short name, such as IBlockRegion; anything else leaves both brushes
        /// unchanged. A null colour sets a transparent brush, so reference regions then show
        /// transparent instead of their blue default.
        /// </summary>
        public static void UpdateColor(string type, ColorType colorType, Color? value)
        {
            if ((type == typeof (IBlockRegion).Name) && colorType == ColorType.Background)
                Instance.SetValue(BlockScreenBackgroundProperty, new SolidColorBrush(value ?? Colors.Transparent));

            if ((type == typeof(IReferenceRegion).Name) && colorType == ColorType.Background)
                Instance.SetValue(ReferenceScreenBackgroundProperty, new SolidColorBrush(value ?? Colors.Transparent));

           }
    }
}
