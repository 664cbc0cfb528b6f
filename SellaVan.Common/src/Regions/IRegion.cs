/*
 * A region model that also has a WPF content element and can take focus.
 */
using System.Windows;

namespace SellaVan.Common.Regions
{
    public interface IRegion : IRegionModel
    {
        FrameworkElement Content { get; set; }
        void Focus();
    }
}
