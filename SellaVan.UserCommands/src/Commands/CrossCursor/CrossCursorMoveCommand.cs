/*
 * Moves keyboard focus on the active canvas in response to arrow keys, either stepping the cross
 * cursor or jumping past or into regions. Execute turns the key into a step one cursor size long
 * and then picks a path. When the cross cursor is active, it either moves the selected regions or
 * steps the cursor. Otherwise it first tries to step to a neighbouring child of a qualifying
 * container, and falls back to placing the cursor just outside the active region. Each path ends
 * in the move command or in CursorHelper.MoveCursorOrActivateRegion. Every member re-reads the
 * canvas, so each call acts on whichever document is active at that moment.
 */
using System;
using System.Linq;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Interfaces.CrossCursor;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.CrossCursor;
using SellaVan.UserActions.Rules;
using System.Windows;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.CrossCursor
{
    internal class CrossCursorMoveCommand : ICrossCursorMoveCommand
    {

        /// <summary>
        /// The canvas is looked up again on every access, so the command keeps no canvas of its own
        /// between calls.
        /// </summary>
        private ICanvasSurface Canvas
        {
            get { return Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument); }
        }

        private ICrossCursorRegion Cursor
        {
            get { return Canvas.CrossCursor; }
        }

        /// <summary>
        /// Example: with Cursor.Size 10, Left gives delta (-10, 0) and Down gives (0, 10). Home and
        /// End give a zero step, and any other value throws before anything moves.
        /// </summary>
        public void Execute(ArrowKeys direction)
        {
            Vector delta;
            switch (direction)
            {
                case ArrowKeys.Left:
                    delta = new Vector(-Cursor.Size, 0);
                    break;
                case ArrowKeys.Right:
                    delta = new Vector(Cursor.Size, 0);
                    break;
                case ArrowKeys.Up:
                    delta = new Vector(0, -Cursor.Size);
                    break;
                case ArrowKeys.Down:
                    delta = new Vector(0, Cursor.Size);
                    break;
                case ArrowKeys.Home:
                    delta = new Vector(0, 0);
                    break;
                case ArrowKeys.End:
                    delta = new Vector(0, 0);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("direction");
            }

            if (Canvas.ActiveRegion is ICrossCursorRegion)
            {
                MoveCrossCursorRegion(direction, delta);
            }
            else
            {
                // The parent of the active region is tried as a container first, so an arrow moves
                // between the children of a qualifying container before it moves by position.
                var parent = Canvas.ActiveRegion.Parent;
                if (!TryToMoveContainerRegion(direction, parent))
                {
                    MoveUsualRegion(direction, delta);
                }
            }
        }

        /// <summary>
        /// With a selection, the arrow moves all selected regions by delta. Without one, the target
        /// point for the cursor is corrected first, and the region under that point is tried as a
        /// container to enter.
        /// </summary>
        private void MoveCrossCursorRegion(ArrowKeys direction, Vector delta)
        {
            var regions = Canvas.Selection.SelectionBoundsManager.Regions;
            // FirstOrDefault only tests whether the selection has any region at all.
            if (regions.FirstOrDefault() != null)
            {
                FactoryLibrary.Factory<Common.Commands.Factories.IMoveAndResizeCommandFactory>().Move.Execute(regions, delta);
            }
            else
            {
                Point cursorLocation = Canvas.CursorPosition;

                var adjustmentHelper = new PositionAdjustmentHelper(Canvas, new[] { Canvas.CrossCursor }, delta);
                // ValidateLocations must run before Offset is read, because the offset added to
                // the cursor comes from that check.
                adjustmentHelper.ValidateLocations();
                cursorLocation += adjustmentHelper.Offset;

                var region = RuleHelper.GetClickedRegion(Canvas, cursorLocation);

                if (!TryToMoveContainerRegion(direction, region))
                {
                    // The flag is true only for a step to the right, since only Right gives a
                    // positive X.
                    CursorHelper.Instance(Canvas).MoveCursorOrActivateRegion(cursorLocation, delta.X > 0);
                }
            }
        }

        /// <summary>
        /// Starts from the absolute top-left of the active region, or of its container for Left and
        /// Right. Example: a region at (100, 50), 40 by 20, with Size 10. Right gives (100+40,
        /// 50+10) + (10, 0) = (150, 60). Down gives (100, 70) + (0, 10) = (100, 80). Left and Up
        /// add only delta to the top-left.
        /// </summary>
        private void MoveUsualRegion(ArrowKeys direction, Vector delta)
        {
            var region = GetActiveRegion(direction);
            Point location = Canvas.RegionManager.GetAbsoluteLocation(region);
            Rect bounds = region.GetBounds();

            if (direction == ArrowKeys.Right)
            {
                location += new Vector(bounds.Width, bounds.Height / 2);
            }
            else if (direction == ArrowKeys.Down)
            {
                location += new Vector(0, bounds.Height);
            }

            location += delta;

            CursorHelper.Instance(Canvas).MoveCursorOrActivateRegion(location, delta.X > 0);
        }

        /// <summary>
        /// Returns true only when the cursor was sent to a child of a qualifying container. False
        /// tells the caller to use its own fallback move.
        /// </summary>
        private bool TryToMoveContainerRegion(ArrowKeys direction, IRegion region)
        {
            if (CheckRegion(region))
            {
                var containerRegion = GetContainerRegion(direction, region as IStaticRegionContainer);
                if (containerRegion != null)
                {
                    var regionLocation = Canvas.RegionManager.GetAbsoluteLocation(containerRegion);
                    // Shifts the point two units right and down, so it lies just inside the
                    // target's top-left corner rather than on its edge.
                    regionLocation.Offset(2, 2);

                    CursorHelper.Instance(Canvas).MoveCursorOrActivateRegion(regionLocation, false);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// When the cross cursor is active, it enters the container from outside. Right takes the
        /// first child and every other direction takes the last. First and Last throw if the
        /// container has no children.
        /// </summary>
        private IRegion GetContainerRegion(ArrowKeys direction, IStaticRegionContainer containerRegion)
        {
            if (Canvas.ActiveRegion is ICrossCursorRegion)
            {
                return direction == ArrowKeys.Right ? containerRegion.Regions.First() : containerRegion.Regions.Last();
            }

            // Otherwise it returns the sibling of the active region: the next one for Right, the
            // previous one for Left. It returns null for the other keys, at either end of the
            // list, or when the active region is not among the children.
            if (direction == ArrowKeys.Right)
            {
                IRegion previousRegion = null;
                foreach (var region in containerRegion.Regions)
                {
                    if (previousRegion != null)
                    {
                        return region;
                    }

                    // Marks that the active region has been passed, so the next child in the loop
                    // is returned.
                    if (region == Canvas.ActiveRegion)
                    {
                        previousRegion = region;
                    }
                }
            }
            else if (direction == ArrowKeys.Left)
            {
                IRegion previousRegion = null;
                foreach (var region in containerRegion.Regions)
                {
                    if (region == Canvas.ActiveRegion)
                    {
                        // Returns null when the active region is the first child, because
                        // previousRegion is still unset.
                        return previousRegion;
                    }

                    previousRegion = region;
                }
            }

            return null;
        }

        /// <summary>
        /// For Left and Right, a qualifying parent is measured instead of the active region, so the
        /// step leaves the whole container. Up and Down always use the active region itself.
        /// </summary>
        private IRegion GetActiveRegion(ArrowKeys direction)
        {
            var parent = Canvas.ActiveRegion.Parent;
            if (CheckRegion(parent))
            {
                if (direction == ArrowKeys.Left || direction == ArrowKeys.Right)
                {
                    return parent;
                }
            }

            return Canvas.ActiveRegion;
        }

        /// <summary>
        /// A region qualifies only if it is a static container and none of the four excluded kinds.
        /// A null region fails every is test and so returns false.
        /// </summary>
        private static bool CheckRegion(IRegion region)
        {
            bool isValid =
                region is IStaticRegionContainer && !(region is IRegionContainer) && !(region is IDocumentRegion) &&
                !(region is IBlockRegion) && !(region is IReferenceRegion);

            return isValid;
        }

    }
}
