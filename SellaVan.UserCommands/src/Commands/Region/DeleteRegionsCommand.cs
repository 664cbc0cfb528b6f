/*
 * Deletes every selected region on the active canvas through a single history action.
 */
using SellaVan.Common.Commands.Interfaces.Region;
using SellaVan.UserActions.Actions.Region;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Region
{
    internal class DeleteRegionsCommand : IDeleteRegionsCommand
    {

        public void Execute()
        {
            var activeCanvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            activeCanvas.Document.History.Do(new DeleteRegionsMetaAction(activeCanvas, activeCanvas.Selection.SelectionBoundsManager.Regions));
        }

    }
}
