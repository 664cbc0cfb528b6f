/*
 * Deletes lines at the cross cursor by recording, in the document history, an insert-lines action
 * with a negative height, once a validator approves. Forward and back deletion share one path.
 * Back deletion uses the stricter validator and then moves the cursor up by the deleted height.
 */
using SellaVan.Common.Commands.Interfaces.InsertDeleteLines;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.CrossCursor;
using SellaVan.UserActions.Actions.InsertDeleteLines;
using SellaVan.UserCommands.Commands.InsertDeleteLines.Helpers;
using System.Windows;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.InsertDeleteLines
{
    internal class DeleteLinesCommand : IDeleteLinesCommand
    {
        
        public void Execute(int lineNumbers)
        {
            Execute(false, lineNumbers);
        }

        public void ExecuteBack(int lineNumbers)
        {
            Execute(true, lineNumbers);
        }
        
        private void Execute(bool backDelete, int lineNumbers)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            // The cast to the base type lets the conditional expression pick between the two
            // validator classes.
            var validator = backDelete ? (DeleteLinesValidator)new BackDeleteLinesValidator(canvas) : new DeleteLinesValidator(canvas);
            if (validator.IsValid())
            {
                var cursor = canvas.CrossCursor;

                // Example: deleting 3 lines with cursor size 10 gives delta 30, so the action
                // inserts -30 at the cursor's Y.
                var delta = lineNumbers * cursor.Size;
                var action = new InsertLinesMetaAction(cursor.Parent, cursor.GetLocation().Y, -delta);
                canvas.Document.History.Do(action);

                // Example: on a back delete, a cursor at Y 50 moves to Y 20. The cursor is moved
                // directly after the history action, not through it.
                if (backDelete)
                {
                    var location = cursor.GetLocation();
                    cursor.SetLocation(new Point(location.X, location.Y - delta));
                }
            }
        }
        
    }
}
