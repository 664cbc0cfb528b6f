/*
 * A region that holds child regions and an IRegionContainerManager that handles their locations.
 */
using SellaVan.Common.Regions;
using System.Collections.Generic;

namespace SellaVan.Common.Surface
{
    public interface IStaticRegionContainer : IRegion, IRegionModel
    {
        IRegionContainerManager Manager { get; }

        IEnumerable<IRegion> Regions { get; }
    }

}
