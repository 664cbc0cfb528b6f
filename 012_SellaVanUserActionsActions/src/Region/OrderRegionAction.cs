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
      if (selRegions == null || selRegions.FirstOrDefault() == null)
        return;
      foreach (var region in selRegions)
      {

        var previousLocation = region.GetLocation();
        var scont = region.Parent as IRegionContainer;
        if (scont == null)
          return;

        scont.RegionCollection.Remove(region);
        if (toBack)
          scont.RegionCollection.Insert(0, region);
        else scont.RegionCollection.Add(region);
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
