/*
 * Copies regions and then moves the copies by a vector, as two child steps of one meta action.
 */
using System.Collections.Generic;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MoveAndResize
{
    public class CopyAndMoveAction : MetaUserAction
    {
        private readonly ICanvasSurface canvas;
        private readonly IEnumerable<IRegion> regions;
        private readonly Vector delta;

        public CopyAndMoveAction(ICanvasSurface canvas, IEnumerable<IRegion> regions, Vector delta)
        {
            this.canvas = canvas;
            this.regions = regions;
            this.delta = delta;
        }

        protected override void BuildAlgorithm()
        {
            var copyAction = new CopyAction(canvas, regions);
            BuildAction(copyAction);

            // CopiedRegions is read at the moment this line runs, so the move reaches the copies
            // only if the copy action has already executed inside BuildAction.
            BuildAction(new MoveAction(canvas, copyAction.CopiedRegions, delta));
        }
    }
}
