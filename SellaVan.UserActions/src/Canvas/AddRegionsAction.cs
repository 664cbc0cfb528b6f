using System.Collections.Generic;
using System.Windows;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MoveAndResize.Helpers;

namespace SellaVan.UserActions.Actions.Canvas
{
    /// <summary>
    /// Created action to add regions on canvas.
    /// It handle case when regions added into blocks and supports undo action.
    /// </summary>
    class AddRegionsAction : IUndoableAction
    {
        private readonly ICanvasSurface canvas;
        private readonly List<IRegion> regions = new List<IRegion>();

        /// <summary>
        /// Gets or sets value indicating left-side alignment.
        /// </summary>
        public bool LeftAlign { private get; set; }

        /// <summary>
        /// Gets or sets value indicating top-side alignment.
        /// </summary>
        public bool TopAlign { private get; set; }

        public IRegionContainer parent;
        private readonly Dictionary<IRegion, Point> regionLocations = new Dictionary<IRegion, Point>();

        /// <summary>
        /// Initializes a new instance of the <see cref="AddRegionsAction"/> class.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="regions">The regions.</param>
        public AddRegionsAction(ICanvasSurface canvas, IEnumerable<IRegion> regions)
        {
            this.canvas = canvas;
            this.regions.AddRange(regions);
            LeftAlign = false;
            TopAlign = false;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            Point initBounds = ContainerManagerUtils.GetLocation(regions);
            Point crossCursorLocation = ContainerManagerUtils.GetLocation(canvas.CrossCursor);

            foreach (IRegion region in regions)
            {
                Vector delta = Point.Subtract(ContainerManagerUtils.GetLocation(region), initBounds);
                if (LeftAlign)
                {
                    delta.X -= crossCursorLocation.X;
                }

                if (TopAlign)
                {
                    delta.Y -= crossCursorLocation.Y;
                }

                Point location = Point.Add(crossCursorLocation, delta);
                RegionsPositionsHelper.MoveToPosition(canvas, canvas.CrossCursor.Parent, region, location);
                regionLocations[region] = location;
            }

            parent = (IRegionContainer)canvas.CrossCursor.Parent;
        }

        /// <summary>
        /// Undos action.
        /// </summary>
        public void Undo()
        {
            foreach (IRegion r in regionLocations.Keys)
            {
                parent.RegionCollection.Remove(r);
            }

            canvas.Selection.SelectionBoundsManager.ClearSelection();
        }

        /// <summary>
        /// Redos action.
        /// </summary>
        public void Redo()
        {
            foreach (KeyValuePair<IRegion, Point> r in regionLocations)
            {
                parent.RegionCollection.Add(r.Key);
                parent.Manager.SetLocation(r.Key, r.Value);
            }
        }
    }
}
