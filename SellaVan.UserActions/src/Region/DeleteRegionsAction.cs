/*
 * Removes regions from their parent containers as one undoable compound step. BuildAlgorithm keeps
 * only regions whose parent is a region container and that PositionAdjustmentHelper does not
 * report as locked. It records each region's parent and index. It then builds, in order: selection
 * confirmation, position storage, unselection, removal (with reinsertion as its undo) and a
 * recalculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Align;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Abstract;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.MoveAndResize;
using SellaVan.UserActions.Actions.Selection;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Region
{
  internal class DeleteRegionsAction : MetaUserAction
  {
    #region Private Fields

    private readonly ICanvasSurface canvas;

    private List<IRegion> regions = new List<IRegion>();

    private readonly List<Tuple<IRegionContainer, IRegion, int>> regionReferences = new List<Tuple<IRegionContainer, IRegion, int>>();
    #endregion

    #region Constructors

    public DeleteRegionsAction(ICanvasSurface canvas, IEnumerable<IRegion> regions)
    {
      this.canvas = canvas;
      this.regions.AddRange(regions);
    }
    #endregion

    protected override void BuildAlgorithm()
    {
      this.regions = this.regions.ToList().Where(r => r.Parent is IRegionContainer && !PositionAdjustmentHelper.IsLocked(r)).ToList();
      this.regions.ForEach(r => this.regionReferences.Add(new Tuple<IRegionContainer, IRegion, int>((IRegionContainer)r.Parent, r, ((IRegionContainer)r.Parent).RegionCollection.IndexOf(r))));
      // Sorted by ascending index so that reinsertion fills the lower slots first. Example:
      // removing indices 1 and 3 from a,b,c,d,e leaves a,c,e; inserting at 1 and then at 3 gives
      // a,b,c,d,e again.
      this.regionReferences.Sort((t1, t2) => Comparer<int>.Default.Compare(t1.Item3, t2.Item3));
      this.BuildAction<ConfirmSelectionAction>(new ConfirmSelectionAction(this.canvas));

      this.BuildAction<StoreRegionsPositionsAction>(new StoreRegionsPositionsAction(this.canvas, this.regions));
      // Unselecting has an empty undo step.
      this.BuildAction<AbstractAction>(new AbstractAction(() => this.canvas.Selection.SelectionBoundsManager.UnselectRegions(this.regions), () => { }));
      this.BuildAction<AbstractAction>(new AbstractAction(() => this.regions.ForEach(region => ((IRegionContainer)region.Parent).RegionCollection.Remove(region)),
        () => this.regionReferences.ForEach(tuple => tuple.Item1.RegionCollection.Insert(tuple.Item3, tuple.Item2))));
      this.BuildAction<RaiseCalculateAction>(new RaiseCalculateAction(this.canvas.Document.Calculation));
      this.canvas.CheckCursor();
    }
  }
}
