using SellaVan.Common.Commands.Interfaces.CrossCursor;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.CrossCursor;
using System.Windows;

namespace SellaVan.UserCommands.Commands.CrossCursor
{
    /// <summary>
    /// Command for setting the cross cursor location.
    /// </summary>
    internal class CrossCursorSetLocationCommand : ICrossCursorSetLocationCommand
    {
         /// <summary>
        /// Moves the cross cursor to a specified location.
        /// </summary>
        /// <param name="point">The desired location where the cursor shuold be placed.</param>
        public void Execute(Point point)
        {
            var docManager = Program.Instance.UI.Documents;
            var currentDocument = Program.Instance.Documents.ActiveDocument;
            var documentCanvas = docManager.GetCanvas(currentDocument);
            
            CursorHelper.Instance(documentCanvas).MoveCursor(point);
        }
    }
}
