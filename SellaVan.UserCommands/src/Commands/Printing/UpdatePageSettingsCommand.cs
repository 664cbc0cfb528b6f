/*
 * Records new paper settings in the history of the given document's canvas, which need not be the
 * active one.
 */
using SellaVan.Common.Commands.Interfaces.Printing;
using SellaVan.Common.Document;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Printing;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Printing
{
    internal class UpdatePageSettingsCommand : IUpdatePageSettingsCommand
    {

        public void Execute(IDocumentEntity document, IPaperModel paperModel)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(document);

            canvas.Document.History.Do(new UpdatePageSettingsAction(canvas, paperModel));
        }

    }
}
