using System.Collections.Generic;
using System.Linq;

using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils;

namespace SellaVan.Model.Services
{
  internal partial class LinkedRegionsManager
  {
    #region Methods

    /// <summary>
    /// Gets the top-level groups that hold any of the regions.
    /// </summary>
    /// <param name="regions">The regions.</param>
    /// <returns>The groups, as a list</returns>
    public IEnumerable<IRegionGroup> GetGroups(IEnumerable<IRegion> regions)
    {
      var regionsList = new List<IRegion>(regions);

      return regionGroups
        .Where(group => group.GetAllRegions().Any(region => regionsList.Contains(region)))
        .ToList();
    }

    /// <summary>
    /// Links the regions in one group: the groups they belong to become its sub-groups,
    /// the regions in no group become its members.
    /// </summary>
    /// <param name="regions">The regions.</param>
    /// <returns>The new group</returns>
    public IRegionGroup CreateGroup(IEnumerable<IRegion> regions)
    {
      var regionsList = new List<IRegion>(regions);

      List<IRegionGroup> groups = GetGroups(regionsList).ToList();

      List<IRegion> ungroupedRegions = regionsList
        .Where(region => !groups.Any(group => group.GetAllRegions().Contains(region)))
        .ToList();

      IRegionGroup newGroup = FactoryLibrary.Factory<IRegionFactory>().RegionGroup(ungroupedRegions, groups);

      foreach (IRegionGroup group in groups)
      {
        regionGroups.Remove(group);
      }

      regionGroups.Add(newGroup);
      RaiseLinkedRegionsChanged();

      return newGroup;
    }

    #endregion
  }
}
