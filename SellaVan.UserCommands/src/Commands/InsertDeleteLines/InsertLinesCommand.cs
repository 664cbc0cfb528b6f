using System.Windows;
using SellaVan.Common.Commands.Interfaces.InsertDeleteLines;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.InsertDeleteLines;
using SellaVan.UserActions.Actions.Selection;

namespace SellaVan.UserCommands.Commands.InsertDeleteLines
{
    /// <summary>
    /// Command which handles the add lines between the current region and the other regions.
    /// </summary>
    internal class InsertLinesCommand : IInsertLinesCommand
    {
        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="lineNumbers">The number of lines to insert.</param>
        public void Execute(int lineNumbers)
        {
            Execute(false, lineNumbers);
        }

        /// <summary>
        /// Executes the command as though the Enter key was pressed.
        /// </summary>
        /// <param name="lineNumbers">The number of lines to insert.</param>
        public void ExecuteEnter(int lineNumbers)
        {
            Execute(true, lineNumbers);
        }

        /// <summary>
        /// Executes the current command.
        /// </summary>
        /// <param name="enterMode">If the command is an Enter action.</param>
        /// <param name="lineNumbers">The number of lines to insert.</param>
        private void Execute(bool enterMode, int lineNumbers)
        {
            ICanvasSurface canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            ICrossCursorRegion cursor = canvas.CrossCursor;
            double delta = lineNumbers * cursor.Size;
            canvas.Document.History.Do(new InsertLinesMetaAction(cursor.Parent, cursor.GetLocation().Y, delta));

            if (enterMode)
            {
                // move the cursor to the beginning of a new line
                Point cursorLocation = cursor.GetLocation();
                cursor.SetLocation(new Point(0, cursorLocation.Y + delta));

                // scroll top only if inside a block after inserting new lines
                if (cursor.Parent is IBlockContainerRegion)
                {
                    Point absoluteLocation = canvas.RegionManager.GetAbsoluteLocation(cursor);
                    Program.Instance.UI.Documents.GetView(canvas.Document).ScrollTo(new Rect(absoluteLocation.X, absoluteLocation.Y, 1, 1));
                }
            }
        }
    }
}
