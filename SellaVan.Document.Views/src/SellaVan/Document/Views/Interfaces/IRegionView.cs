namespace SellaVan.Document.Views.Interfaces
{
    using SellaVan.Common.Regions;

    public interface IRegionView
    {
        IRegion Region { get; }

        /// <summary>
        /// Inits specified region.
        /// </summary>
        /// <param name="region">IRegion view will be settled for it.</param>
        void Initialize(IRegion region);
    }
}
