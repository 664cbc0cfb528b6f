/*
 * Copies the linked groups of a set of regions from one linked-regions manager to another. Copy
 * asks the old manager to clone its groups for the given old and new regions, registers the clones
 * with the new manager and returns them. The clones are added to the new manager before the caller
 * receives them.
 */
using System.Collections.Generic;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Utils.Document
{
    public class CopyRegionGroups
    {
        private readonly ILinkedRegionsManager oldLinkedRegionsManager;
        private readonly ILinkedRegionsManager newLinkedRegionsManager;

        public CopyRegionGroups(ILinkedRegionsManager oldLinkedRegionsManager, ILinkedRegionsManager newLinkedRegionsManager)
        {
            this.oldLinkedRegionsManager = oldLinkedRegionsManager;
            this.newLinkedRegionsManager = newLinkedRegionsManager;
        }

        public IEnumerable<IRegionGroup> Copy(IEnumerable<IRegion> oldRegions, IEnumerable<IRegion> newRegions)
        {
            var newGroups = oldLinkedRegionsManager.CloneGroups(oldRegions, newRegions);
            newLinkedRegionsManager.AddGroups(newGroups);
            return newGroups;
        }
    }
}
