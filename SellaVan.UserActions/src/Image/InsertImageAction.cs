/*
 * A composite undoable step that inserts an already built image region into the canvas. It adds
 * the region, makes it active, and then stores the region's position in that order.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Image;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.MoveAndResize;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Image
{
    public class InsertImageAction : MetaUserAction
    {
        private readonly ICanvasSurface canvas;
        private readonly IImageRegion imageRegion;

        public InsertImageAction(ICanvasSurface canvas, IImageRegion imageRegion)
        {
            this.canvas = canvas;
            this.imageRegion = imageRegion;
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new AddRegionAction(canvas, imageRegion));
            BuildAction(new SetActiveRegionAction(canvas, imageRegion));
            BuildAction(new StoreRegionsPositionsAction(canvas, new List<IRegion> { imageRegion }));
        }
    }
}
