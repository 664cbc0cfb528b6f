/*
 * A group holding regions and nested groups, with GetAllRegions to list its regions as a whole.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Regions
{
    public interface IRegionGroup
    {
        IEnumerable<IRegion> Regions { get; }
        IEnumerable<IRegionGroup> Groups { get;  }

        IEnumerable<IRegion> GetAllRegions();
    }
}
