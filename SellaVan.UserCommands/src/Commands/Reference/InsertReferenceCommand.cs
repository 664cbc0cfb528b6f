/*
 * Inserts a reference to a block in another file through the active document's history.
 */
using System;
using SellaVan.Common.Commands.Interfaces.Reference;
using SellaVan.Common.Regions.Block;
using SellaVan.UserActions.Actions.Reference;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Reference
{
    internal class InsertReferenceCommand : IInsertReferenceCommand
    {

        public void Execute(Uri fileName, string blockId, bool isRelative)
        {
            var activeCanvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            // When the canvas refuses a block insertion, nothing is recorded.
            if (!activeCanvas.ValidateInsertBlock())
            {
                return;
            }

            activeCanvas.Document.History.Do(new InsertReferenceMetaAction(activeCanvas, fileName, blockId, isRelative));
        }

    }
}
