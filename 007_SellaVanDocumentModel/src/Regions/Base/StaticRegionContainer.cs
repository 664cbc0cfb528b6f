using System.Collections.Generic;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// Base of the regions that hold other regions.
    /// </summary>
    public abstract class StaticRegionContainer<TView> : MathRegion<TView>, IStaticRegionContainer
        where TView : FrameworkElement, new()
    {
        public IRegionContainerManager Manager { get; protected set; }

        public abstract IEnumerable<IRegion> Regions { get; }
    }
}
