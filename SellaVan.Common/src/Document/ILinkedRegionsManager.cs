/*
 * Keeps the groups of regions linked together in a document, where a group may nest other groups.
 * Groups are seeded with InitializeGroups, built from regions, added, and removed either by group
 * or by their member regions. CloneGroups builds groups for new regions from the groups of old
 * ones. GetLinkedRegions maps a selection to its linked regions, and LinkedRegionsChanged reports
 * changes.
 */
using System;
using System.Collections.Generic;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Document
{
    public interface ILinkedRegionsManager
    {
        void InitializeGroups(IEnumerable<IRegionGroup> groups);
        IRegionGroup CreateGroup(IEnumerable<IRegion> regions);

        /// <summary>
        /// Gets all groups in the document
        /// </summary>
        IEnumerable<IRegionGroup> GetGroups();

        IEnumerable<IRegionGroup> GetGroups(IEnumerable<IRegion> regions);
        void RemoveGroups(IEnumerable<IRegionGroup> groups);
        void RemoveGroups(IEnumerable<IRegion> regions);

        IEnumerable<IRegion> GetLinkedRegions(IEnumerable<IRegion> selectedRegions);

        void AddGroups(IEnumerable<IRegionGroup> groups);
        IEnumerable<IRegionGroup> CloneGroups(IEnumerable<IRegion> oldRegions, IEnumerable<IRegion> newRegions);

        event EventHandler LinkedRegionsChanged;
    }
}
