/*
 * Records a header and footer update for the active document's canvas in that document's history.
 */
using SellaVan.Common.Commands.Interfaces.Printing;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Printing;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Printing
{
    internal class UpdatePageHeaderFooterCommand : IUpdatePageHeaderFooterCommand
    {

        public void Execute(IPageHeaderFooter pageHeaderFooter)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            canvas.Document.History.Do(new UpdatePageHeaderFooterAction(canvas, pageHeaderFooter));
        }

    }
}
