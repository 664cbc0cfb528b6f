/*
 * Moves regions by a vector as one meta action. In order, it records the view position, adds a
 * license-name step and snapshots region positions. It then moves the regions directly, snapshots
 * positions again, adds the mirrored license-name step and records the view position again.
 * Finally it recalculates the document when any moved region asks for it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Abstract;
using SellaVan.UserActions.History;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.UserActions.Actions.MoveAndResize.Helpers;
using SellaVan.Common.Calculator;

namespace SellaVan.UserActions.Actions.MoveAndResize
{
    public class MoveAction : MetaUserAction
    {
        private readonly ICanvasSurface canvas;
        private readonly IEnumerable<IRegion> regions;
        private readonly Vector delta;

        public MoveAction(ICanvasSurface canvas, IEnumerable<IRegion> regions, Vector delta)
        {
            this.canvas = canvas;
            this.regions = regions;
            this.delta = delta;
        }

        protected override void BuildAlgorithm()
        {
            // Save reference position
            BuildAction<StoreDocumentPositionAction>(new StoreDocumentPositionAction(canvas));

            // Doing this step merges each region's license names with its parents, and undoing it
            // excludes them. The matching step after the move does the opposite in each direction.
            BuildAction<AbstractAction>(new AbstractAction(
                () =>
                    {
                        regions.ToList().ForEach(LicenseNamesHelper.MergeWithParents);
                    },
                () =>
                    {
                        regions.ToList().ForEach(LicenseNamesHelper.ExcludeParents);
                    }
                ));

            // Positions are snapshotted here, before the move, and again after it. The move itself
            // runs directly while the algorithm is being built, not as a recorded child action.
            BuildAction<StoreRegionsPositionsAction>(new StoreRegionsPositionsAction(canvas, regions));

            // Move regions
            RegionsPositionsHelper.Move(canvas, regions, delta);

            BuildAction<StoreRegionsPositionsAction>(new StoreRegionsPositionsAction(canvas, regions));

            BuildAction<AbstractAction>(new AbstractAction(
                () =>
                    {
                        regions.ToList().ForEach(LicenseNamesHelper.ExcludeParents);
                    },
                () =>
                    {
                        regions.ToList().ForEach(LicenseNamesHelper.MergeWithParents);
                    }
                ));

            // Save new reference position
            BuildAction<StoreDocumentPositionAction>(new StoreDocumentPositionAction(canvas));
                  
            // Calculation runs once, during building, and only when at least one region implements
            // ICalculationIsNecessary; an empty sequence never triggers it.
            if (CheckIfCalculationIsNecessary(regions))
            {
                canvas.Document.Calculation.Calculate();
            }
        }

        private static bool CheckIfCalculationIsNecessary(IEnumerable<IRegion> regions)
        {
            return regions.OfType<ICalculationIsNecessary>().Any();
        }
    }
}
