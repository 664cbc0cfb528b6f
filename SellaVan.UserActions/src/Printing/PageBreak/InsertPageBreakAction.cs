/*
 * Builds a page break insertion as two sub-actions: the new page break region is added to the
 * canvas, and then its position is stored.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.MoveAndResize;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Printing.PageBreak
{
    /// <summary>
    /// Adds a page break at the cross cursor.
    /// </summary>
    public class InsertPageBreakAction : MetaUserAction
    {
        private readonly ICanvasSurface canvas;

        public InsertPageBreakAction(ICanvasSurface canvas)
        {
            this.canvas = canvas;
        }

        protected override void BuildAlgorithm()
        {
            var pageBreak = FactoryLibrary.Factory<IRegionFactory>().PageBreak();

            BuildAction(new AddRegionAction(canvas, pageBreak));
            // Storing comes after adding, so the recorded parent and location are the ones the
            // added region received, and undo or redo of this step puts it back there.
            BuildAction(new StoreRegionsPositionsAction(canvas, new IRegion[] { pageBreak }));
        }
    }
}
