using System;
using System.Collections.Generic;
using System.Linq;

using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils;

namespace SellaVan.Model.Services
{
  internal partial class LinkedRegionsManager : ILinkedRegionsManager
  {
    #region Fields

    private readonly List<IRegionGroup> regionGroups = new List<IRegionGroup>();

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="LinkedRegionsManager"/> class.
    /// </summary>
    /// <param name="document">The translated document</param>
    public LinkedRegionsManager(ITranslatedDocumentEntity document)
    {
      Document = document;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the translated document.
    /// </summary>
    /// <value>The translated document.</value>
    private ITranslatedDocumentEntity Document { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// Adds group regions.
    /// </summary>
    /// <param name="groups">The group regions.</param>
    public void AddGroups(IEnumerable<IRegionGroup> groups)
    {
      regionGroups.AddRange(groups);
      RaiseLinkedRegionsChanged();
    }

    /// <summary>
    /// Clones the group regions.
    /// </summary>
    /// <param name="oldRegions">The old regions.</param>
    /// <param name="newRegions">The new regions.</param>
    /// <returns>IEnumerable</returns>
    public IEnumerable<IRegionGroup> CloneGroups(IEnumerable<IRegion> oldRegions, IEnumerable<IRegion> newRegions)
    {
      IEnumerable<IRegionGroup> groups = GetGroups(oldRegions);

      var cloneGroups = new List<IRegionGroup>();

      foreach (IRegionGroup oldGroup in groups)
      {
        IRegionGroup cloneGroup = CreateGroup(oldGroup, oldRegions, newRegions);

        if (cloneGroup != null)
        {
          cloneGroups.Add(cloneGroup);
        }
      }

      return cloneGroups;
    }

    /// <summary>
    /// Initializes the group regions.
    /// </summary>
    /// <param name="groups">The group regions.</param>
    public void InitializeGroups(IEnumerable<IRegionGroup> groups)
    {
      regionGroups.Clear();

      regionGroups.AddRange(groups);
      RaiseLinkedRegionsChanged();
    }

    /// <summary>
    /// Gets the group regions.
    /// </summary>
    /// <returns>IEnumerable</returns>
    public IEnumerable<IRegionGroup> GetGroups()
    {
      return regionGroups;
    }

    /// <summary>
    /// Removes group regions.
    /// </summary>
    /// <param name="removeGroups">The group regions.</param>
    public void RemoveGroups(IEnumerable<IRegionGroup> removeGroups)
    {
      foreach (IRegionGroup group in removeGroups)
      {
        regionGroups.Remove(group);
        RaiseLinkedRegionsChanged();
      }
    }

    /// <summary>
    /// Removes group regions.
    /// </summary>
    /// <param name="regions">The regions.</param>
    public void RemoveGroups(IEnumerable<IRegion> regions)
    {
      IEnumerable<IRegionGroup> groups = GetGroups(regions);

      RemoveGroups(groups);

      AddGroups(groups.SelectMany(group => group.Groups));
    }

    /// <summary>
    /// Gets linked regions for selected regions.
    /// </summary>
    /// <param name="selectedRegions">The selected regions.</param>
    /// <returns>Collection of regions</returns>
    public IEnumerable<IRegion> GetLinkedRegions(IEnumerable<IRegion> selectedRegions)
    {
      var regionsList = new List<IRegion>();

      foreach (IRegion region in selectedRegions)
      {
        IRegionGroup group = regionGroups.FirstOrDefault(g => g.GetAllRegions().Contains(region));

        if (group != null)
        {
          regionsList.AddRange(group.GetAllRegions());
        }
      }

      return regionsList;
    }

    /// <summary>
    /// Occurs when [linked regions changed].
    /// </summary>
    public event EventHandler LinkedRegionsChanged;

    private static IRegionGroup CreateGroup(IRegionGroup oldGroup, IEnumerable<IRegion> oldRegions, IEnumerable<IRegion> newRegions)
    {
      IEnumerable<IRegionGroup> cloneSubgroups = oldGroup.Groups
        .Select(childGroup => CreateGroup(childGroup, oldRegions, newRegions))
        .Where(cloneChildGroup => cloneChildGroup != null);

      IEnumerable<IRegion> cloneRegions = oldGroup.Regions
        .Where(childRegion => oldRegions.Contains(childRegion) && newRegions.Any(region => region.LocalId == childRegion.LocalId))
        .Select(childRegion => newRegions.FirstOrDefault(region => region.LocalId == childRegion.LocalId));

      if (cloneSubgroups.Any() || cloneRegions.Any())
      {
        return FactoryLibrary.Factory<IRegionFactory>().RegionGroup(cloneRegions, cloneSubgroups);
      }

      return null;
    }

    private void RaiseLinkedRegionsChanged()
    {
      if (LinkedRegionsChanged != null)
      {
        LinkedRegionsChanged(this, EventArgs.Empty);
      }
    }

    #endregion
  }
}
