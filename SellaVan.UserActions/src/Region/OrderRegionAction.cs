/*
 * Moves each selected region to the start or the end of its parent container's region collection,
 * keeping its location.
 */
using System.Linq;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Region
{
  public class OrderRegionAction : IUndoableAction
  {
    #region Private Fields

    private readonly ICanvasSurface canvas;
    /// <summary>
    /// The constructor always sets this flag: true inserts at index 0, false appends.
    /// </summary>
    private readonly bool toBack =true;

    #endregion

    #region Constructors

    protected OrderRegionAction(ICanvasSurface canvas, bool toBack)
    {
      this.canvas = canvas;
      this.toBack = toBack;
    }
    #endregion

    #region Public Methods

    public void Do()
    {
      var selRegions = canvas.Selection.SelectionBoundsManager.Regions;
      // A null selection, or one whose first entry is null, does nothing.
      if (selRegions == null || selRegions.FirstOrDefault() == null)
        return;
      foreach (var region in selRegions)
      {

        var previousLocation = region.GetLocation();
        var container = region.Parent as IRegionContainer;
        // The loop returns at the first region whose parent is not a region container; regions
        // already handled stay moved.
        if (container == null)
          return;

        container.RegionCollection.Remove(region);
        if (toBack)
          container.RegionCollection.Insert(0, region);
        else container.RegionCollection.Add(region);
        // The location read before removal is set again after reinsertion.
        region.SetLocation(previousLocation);
      }
    }

    public void Undo()
    {
    }

    public void Redo()
    {
    }
    #endregion
  }
}
