/*
 * Undoable replacement of the header/footer object on the canvas document's page. Do saves the
 * current value before applying the new one, so Do must run before Undo can restore it. Redo
 * reapplies the new value without saving again.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Printing
{
    public class UpdatePageHeaderFooterAction : IUndoableAction
    {
        private readonly ICanvasSurface canvas;
        private IPageHeaderFooter oldpageHeaderFooter;
        private readonly IPageHeaderFooter pageHeaderFooter;

        public UpdatePageHeaderFooterAction(ICanvasSurface canvas, IPageHeaderFooter pageHeaderFooter)
        {
            this.canvas = canvas;
            this.pageHeaderFooter = pageHeaderFooter;
        }
        
        public void Do()
        {
            oldpageHeaderFooter = canvas.Document.Page.PageHeaderFooter;
            Redo();
        }

        public void Undo()
        {
            canvas.Document.Page.PageHeaderFooter = oldpageHeaderFooter;
        }

        public void Redo()
        {
            canvas.Document.Page.PageHeaderFooter = pageHeaderFooter;
        }
    }
}
