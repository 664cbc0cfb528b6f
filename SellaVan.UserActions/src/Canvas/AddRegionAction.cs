using System.Windows;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MoveAndResize.Helpers;

namespace SellaVan.UserActions.Actions.Canvas
{
    /// <summary>
    /// Created action to add region on canvas.
    /// It handle case when region added into block and supports undo action.
    /// </summary>
    public class AddRegionAction : IUndoableAction
    {
        private readonly ICanvasSurface canvas;
        private readonly IRegion addRegion;
        public Point location;

        public IRegionContainer parent;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddRegionAction"/> class.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="addRegion">The add region.</param>
        public AddRegionAction(ICanvasSurface canvas, IRegion addRegion)
        {
            this.canvas = canvas;
            this.addRegion = addRegion;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            RegionsPositionsHelper.MoveToSamePosition(canvas, canvas.CrossCursor.Parent, addRegion, canvas.CrossCursor);
            this.location = ContainerManagerUtils.GetLocation(addRegion);
            this.parent = (IRegionContainer)addRegion.Parent;
        }

        /// <summary>
        /// Undos action.
        /// </summary>
        public void Undo()
        {
            this.parent.RegionCollection.Remove(addRegion);
            canvas.Selection.SelectionBoundsManager.ClearSelection();
        }

        /// <summary>
        /// Redos action.
        /// </summary>
        public void Redo()
        {
            this.parent.RegionCollection.Add(addRegion);

            this.parent.Manager.SetLocation(addRegion, this.location);
        }
    }
}
