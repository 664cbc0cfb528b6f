/*
 * Inserts a page break at the cursor through the document history, unless a break already lies
 * within the cross cursor's offset of the cursor's Y.
 */
using System.Linq;
using SellaVan.Common.Commands.Interfaces.Printing;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Printing.PageBreak;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Printing
{
    internal class InsertPageBreakCommand : RegionLockedCommand, IInsertPageBreakCommand
    {

        public void Execute()
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            var location = canvas.CursorPosition;

            // Example: with cursor Y 200 and offset 5, the window is 195 to 205 inclusive. A break
            // at 205 blocks the insert, and a break at 206 does not.
            var offset = canvas.CrossCursor.Offset;
            var startY = location.Y - offset;
            var endY = location.Y + offset;

            var pageBreaks = canvas.RootRegion.RegionCollection.OfType<IPageBreak>();
            var firstPageBreakNearLocation = pageBreaks.FirstOrDefault(region => { var y = region.GetLocation().Y; return y >= startY && y <= endY; });

            // When a nearby break exists, the command returns without recording anything.
            if (firstPageBreakNearLocation != null) return;

            canvas.Document.History.Do(new InsertPageBreakAction(canvas));
        }
        
        protected override void Execute(object parameter)
        {
            Execute();
        }

    }
}
