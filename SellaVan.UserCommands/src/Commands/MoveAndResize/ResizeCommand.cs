/*
 * Resizes whichever region is active on the active document's canvas by the given delta, wrapping
 * the change in a meta action that is recorded in the document history.
 */
using SellaVan.Common.Commands.Interfaces.MoveAndResize;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.MoveAndResize;
using System.Windows;

namespace SellaVan.UserCommands.Commands.MoveAndResize
{
    /// <summary>
    /// Command for resize a region.
    /// </summary>
    internal class ResizeCommand: IResizeCommand
    {
        /// <summary>
        /// Executes the resize command.
        /// </summary>
        /// <param name="delta">The move delta.</param>
        public void Execute(Vector delta)
        {
            ICanvasSurface currentDocumentCanvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            IRegion regionToResize = currentDocumentCanvas.ActiveRegion;

            ResizeMetaAction resizeMetaAction = new ResizeMetaAction(regionToResize, delta);

            // Recording through History.Do makes the resize an undoable history entry.
            currentDocumentCanvas.Document.History.Do(resizeMetaAction);
        }
    }
}
