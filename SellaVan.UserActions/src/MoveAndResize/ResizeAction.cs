/*
 * Undoable resize of the element shown for a region: its Width and Height are offset by a fixed
 * delta from the size read when Do runs.
 */
using System.Windows;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;

namespace SellaVan.UserActions.Actions.MoveAndResize
{
    /// <summary>
    /// Changes the size of a region (of the container of a block) by the delta.
    /// </summary>
    public class ResizeAction : IUndoableAction
    {
        private readonly FrameworkElement element;
        private readonly Vector delta;
        private Size oldSize;

        public ResizeAction(IRegion region, Vector delta)
        {
            // A block region is resized through its block container's content, and any other
            // region through its own content.
            element = region is IBlockRegion ? ((IBlockRegion)region).BlockContainer.Content : region.Content;
            this.delta = delta;
        }

        public void Do()
        {
            oldSize = new Size(element.Width, element.Height);
            Redo();
        }

        public void Undo()
        {
            element.Width = oldSize.Width;
            element.Height = oldSize.Height;
        }

        public void Redo()
        {
            // Redo adds the delta to the size stored by Do, so repeating it does not grow the
            // element further; for example, 100 by 50 with delta (20, -10) gives 120 by 40.
            element.Width = oldSize.Width + delta.X;
            element.Height = oldSize.Height + delta.Y;
        }
    }
}
