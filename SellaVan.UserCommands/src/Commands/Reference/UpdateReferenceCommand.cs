/*
 * Records a change to a reference region's file, block and relative flag in the active document's
 * history.
 */
using System;
using SellaVan.Common.Commands.Interfaces.Reference;
using SellaVan.Common.Regions.Reference;
using SellaVan.UserActions.Actions.Reference;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Reference
{
    internal class UpdateReferenceCommand : IUpdateReferenceCommand
    {

        public void Execute(IReferenceRegion reference, Uri fileName, string blockId, bool isRelative)
        {
            var activeCanvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            // The action takes blockId last, after isRelative, unlike this method's parameter
            // order.
            activeCanvas.Document.History.Do(new UpdateReferenceLocationAction(activeCanvas, reference, fileName, isRelative, blockId));
        }
        
    }
}
