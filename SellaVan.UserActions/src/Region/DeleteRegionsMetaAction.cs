/*
 * Deletes regions as one compound step, after first setting the active cursor. The constructor
 * copies the given sequence into a list, so the regions deleted are the ones passed at
 * construction, even if the caller's collection changes later.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.CrossCursor;
using SellaVan.UserActions.History;
using System.Collections.Generic;

namespace SellaVan.UserActions.Actions.Region
{
    public class DeleteRegionsMetaAction : MetaUserAction
    {
        #region Private Properties

        private ICanvasSurface Canvas { get; set; }
        private IEnumerable<IRegion> Regions { get; set; }

        #endregion

        public DeleteRegionsMetaAction(ICanvasSurface canvas, IEnumerable<IRegion> regions)
        {
            Canvas = canvas;
            Regions = new List<IRegion>(regions);
        }

        protected override void BuildAlgorithm()
        {
            this.BuildAction<SetActiveCursorAction>(new SetActiveCursorAction(Canvas));
            this.BuildAction<DeleteRegionsAction>(new DeleteRegionsAction(Canvas, Regions));
        }
    }
}
