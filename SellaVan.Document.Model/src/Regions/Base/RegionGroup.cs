using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// A group of linked regions, which may hold nested groups.
    /// </summary>
    public class RegionGroup : IRegionGroup
    {
        private readonly List<IRegion> regions;
        private readonly List<IRegionGroup> groups;

        public RegionGroup(IEnumerable<IRegion> regions, IEnumerable<IRegionGroup> groups)
        {
            // Copies are taken, since callers may hand in queries over collections that change later.
            this.regions = regions.ToList();
            this.groups = groups.ToList();
        }

        public IEnumerable<IRegion> Regions
        {
            get { return regions; }
        }

        public IEnumerable<IRegionGroup> Groups
        {
            get { return groups; }
        }

        /// <summary>
        /// Gets the group's own regions followed by the regions of its nested groups.
        /// </summary>
        public IEnumerable<IRegion> GetAllRegions()
        {
            return regions.Concat(groups.SelectMany(group => group.GetAllRegions()));
        }
    }
}
