/*
 * Undoable snapshot of where a set of regions sit. Do records each region's parent container and
 * location, and both Undo and Redo move each region back into that container and to that location.
 * Do must run before either, because Restore reads the arrays that Do fills.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.MoveAndResize
{
    /// <summary>
    /// Stores the container and location of each region when done;
    /// undo and redo both put the regions back there.
    /// </summary>
    public class StoreRegionsPositionsAction : IUndoableAction
    {
        private readonly ICanvasSurface canvas;
        private readonly IRegion[] regions;
        private IStaticRegionContainer[] parents;
        private Point[] locations;

        public StoreRegionsPositionsAction(ICanvasSurface canvas, IEnumerable<IRegion> regions)
        {
            this.canvas = canvas;
            // The regions are copied into an array here, so later changes to the passed sequence
            // do not change which regions are restored.
            this.regions = regions.ToArray();
        }

        public void Do()
        {
            parents = regions.Select(region => region.Parent).ToArray();
            locations = regions.Select(region => region.GetLocation()).ToArray();
        }

        public void Undo()
        {
            Restore();
        }

        public void Redo()
        {
            Restore();
        }

        private void Restore()
        {
            for (int i = 0; i < regions.Length; i++)
            {
                var region = regions[i];
                var parent = parents[i];
                // A region is moved between collections only when its parent changed and both
                // parents are region containers; either way, the location is set through the
                // recorded parent's manager.
                if (!ReferenceEquals(region.Parent, parent) && region.Parent is IRegionContainer && parent is IRegionContainer)
                {
                    ((IRegionContainer)region.Parent).RegionCollection.Remove(region);
                    ((IRegionContainer)parent).RegionCollection.Add(region);
                }
                parent.Manager.SetLocation(region, locations[i]);
            }
        }
    }
}
