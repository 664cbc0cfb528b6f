/*
 * Stores a region's container as an attached dependency property value on the region itself, so
 * the region needs no field of its own. MathRegion.Parent reads and writes it through these two
 * accessors.
 */
using System.Windows;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Regions.Base.Properties
{
    /// <summary>
    /// Attached property that holds the container a region belongs to.
    /// </summary>
    public sealed class ParentRegion : DependencyObject
    {
        /// <summary>
        /// The default is null, meaning the region belongs to no container.
        /// </summary>
        public static readonly DependencyProperty ParentRegionProperty =
            DependencyProperty.RegisterAttached("ParentRegion", typeof(IStaticRegionContainer), typeof(ParentRegion), new PropertyMetadata(null));

        public static IStaticRegionContainer GetParentRegion(DependencyObject obj)
        {
            return (IStaticRegionContainer)obj.GetValue(ParentRegionProperty);
        }

        public static void SetParentRegion(DependencyObject obj, IStaticRegionContainer value)
        {
            obj.SetValue(ParentRegionProperty, value);
        }
    }
}
