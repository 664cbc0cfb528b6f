/*
 * Undoable replacement of the paper model of the canvas document's page.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Printing
{
    public class UpdatePageSettingsAction : IUndoableAction
    {
        private readonly ICanvasSurface canvas;
        private IPaperModel oldPaperModel;
        private readonly IPaperModel paperModel;

        public UpdatePageSettingsAction(ICanvasSurface canvas, IPaperModel paperModel)
        {
            this.canvas = canvas;
            this.paperModel = paperModel;
        }

        public void Do()
        {
            // Do keeps the current model before applying the new one, and Undo puts that kept
            // model back, so Do must run before Undo; Redo only reapplies the new model.
            oldPaperModel = canvas.Document.Page.PaperModel;
            Redo();
        }

        public void Undo()
        {
            canvas.Document.Page.PaperModel = oldPaperModel;
        }

        public void Redo()
        {
            canvas.Document.Page.PaperModel = paperModel;
        }
    }
}
