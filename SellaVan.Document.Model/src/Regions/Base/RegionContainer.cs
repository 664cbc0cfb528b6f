using System.Collections.Generic;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// Base of the regions whose children are kept in a region collection and placed freely.
    /// </summary>
    public abstract class RegionContainer<TView> : StaticRegionContainer<TView>, IRegionContainer
        where TView : FrameworkElement, new()
    {
        private readonly RegionCollection regionCollection = new RegionCollection();

        public IRegionCollection RegionCollection
        {
            get { return regionCollection; }
        }

        public override IEnumerable<IRegion> Regions
        {
            get { return regionCollection; }
        }
    }
}
