/*
 * Contract for factories that build a WPF element to display a region.
 */
using SellaVan.Common.Factories;
using SellaVan.Common.Regions;

namespace SellaVan.Document.Model.Views
{
    interface IRegionViewFactory : IFactory
    {
        System.Windows.FrameworkElement CreateView(IRegion region);
    }
}
