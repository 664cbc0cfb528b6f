using System.Windows;
using SellaVan.Common.Regions;

namespace SellaVan.Document.Model.Regions.Base.Properties
{
    /// <summary>
    /// Attached property that marks the view of a region with the region it shows, so that the region
    /// can be found from any element inside the view.
    /// </summary>
    public sealed class LinkedRegion : DependencyObject
    {
        public static readonly DependencyProperty LinkedRegionProperty =
            DependencyProperty.RegisterAttached("LinkedRegion", typeof(IRegion), typeof(LinkedRegion), new PropertyMetadata(null));

        public static IRegion GetLinkedRegion(DependencyObject obj)
        {
            return (IRegion)obj.GetValue(LinkedRegionProperty);
        }

        public static void SetLinkedRegion(FrameworkElement element, IRegion value)
        {
            element.SetValue(LinkedRegionProperty, value);
        }
    }
}
