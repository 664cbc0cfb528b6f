/*
 * Moves overlapping regions downward until none overlaps a region above it, as one undoable step.
 * The total vertical shift is reported in CumulativeOffset. Target rectangles are worked out once
 * in the constructor; Do and Redo apply them, and Undo restores the starting locations. Page
 * breaks are skipped, but block regions are included.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Comparers;
using SellaVan.Common.Surface;
using System;
using System.Collections.Generic;
using System.Windows;

namespace SellaVan.UserActions.Actions.Region
{
  public class SeparateRegionsAction: IUndoableAction
  {
    #region Public Properties

    public double CumulativeOffset { get; private set; }

    #endregion

    #region Private Properties

    private readonly IDictionary<IRegion, Point> regionInitialLocations = new Dictionary<IRegion, Point>();
    private readonly List<IRegion> regionToSeparate = new List<IRegion>();
    private readonly IDictionary<IRegion, Rect> regionSeparateRectangles = new Dictionary<IRegion, Rect>();

    #endregion

    public SeparateRegionsAction(IEnumerable<IRegion> regions)
    {
      this.regionToSeparate.Clear();

      this.InitializeRegionsToSeparate(regions);

      this.CumulativeOffset = this.AnalyzeRegionsToSeparate();
    }

    #region Public Methods

    public void Do()
    {
      this.Redo();
    }

    public void Undo()
    {
      Point regionInitialLocation;
      foreach (var region in this.regionToSeparate)
      {
        if (this.regionInitialLocations.TryGetValue(region, out regionInitialLocation))
          region.SetLocation(regionInitialLocation);
      }
    }

    public void Redo()
    {
      Rect regionSeparateRectangle;
      foreach (var region in this.regionToSeparate)
      {
        if (this.regionSeparateRectangles.TryGetValue(region, out regionSeparateRectangle))
          region.SetLocation(new Point(regionSeparateRectangle.X, regionSeparateRectangle.Y));
      }
    }
    #endregion

    #region Private Methods

    private void InitializeRegionsToSeparate(IEnumerable<IRegion> regions)
    {
      Rect regionBounds;
      foreach (var region in regions)
      {
        if (region is IPageBreak)
          continue;

        regionBounds = region.GetBounds();

        this.regionInitialLocations[region] = regionBounds.Location;
        this.regionToSeparate.Add(region);
        this.regionSeparateRectangles[region] = regionBounds;
      }
    }

    private double AnalyzeRegionsToSeparate()
    {
      var totalOffset = 0d;

      // Sorted with RegionComparerByTop so that each region is compared only with the regions
      // after it in the list.
      this.regionToSeparate.Sort(new RegionComparerByTop());

      // With zero or one region the loops do not run and the result is 0.
      for (var i = 0; i < this.regionToSeparate.Count - 1; i++)
      {
        var regionI = this.regionToSeparate[i];
        var rectangleI = this.regionSeparateRectangles[regionI];

        for (var j = i + 1; j < this.regionToSeparate.Count; j++)
        {
          var regionJ = this.regionToSeparate[j];
          var rectangleJ = this.regionSeparateRectangles[regionJ];

          if (!rectangleI.IntersectsWith(rectangleJ))
            continue;

          var offsetToSeparate = rectangleI.Y + rectangleI.Height + 1 - rectangleJ.Y;
          totalOffset += offsetToSeparate;

          // Every region from J onward shifts by the same amount, which keeps their spacing. Later
          // passes of the outer loop compare against these shifted rectangles.
          for (var k = j; k < this.regionToSeparate.Count; k++)
          {
            var regionK = this.regionToSeparate[k];
            var rectangleK = this.regionSeparateRectangles[regionK];

            rectangleK.Y += offsetToSeparate;

            this.regionSeparateRectangles[regionK] = rectangleK;
          }
          break;
        }
      }  
      
      return totalOffset;
    }
    #endregion
  }
}
