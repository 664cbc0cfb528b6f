/*
 * Builds the compound step that creates a reference region on the canvas. The region factory makes
 * the region for the canvas path, and the region gets the default style. The region is then added
 * and laid out. Lines are inserted in its parent to cover its height, and it becomes the active
 * region. The new region can be read through ReferenceRegion once BuildAlgorithm has run.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.InsertDeleteLines;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Reference
{
    public class InsertReferenceAction : MetaUserAction
    {
        #region Private Properties

        private ICanvasSurface Canvas { get; set; }
        private IReferenceRegion referenceRegion;

        #endregion

        #region Public Properties

        public IReferenceRegion ReferenceRegion { get { return referenceRegion; } }

        #endregion

        public InsertReferenceAction(ICanvasSurface canvas)
        {
            Canvas = canvas;
        }

        protected override void BuildAlgorithm()
        {
            this.referenceRegion = FactoryLibrary.Factory<IRegionFactory>().ReferenceRegion(Canvas.Path);
            Canvas.StyleManager.SetDefaultStyle(referenceRegion);
            this.BuildAction<AddRegionAction>(new AddRegionAction(Canvas, referenceRegion));
            // Layout is refreshed first so that GetBounds reports the size of the content. Its Top
            // and Height then set where InsertLinesMetaAction inserts lines and how many.
            referenceRegion.Content.UpdateLayout();
            var rf = referenceRegion.GetBounds();
            this.BuildAction<InsertLinesMetaAction>(new InsertLinesMetaAction(referenceRegion.Parent, rf.Top, rf.Height));
            this.BuildAction<SetActiveRegionAction>(new SetActiveRegionAction(Canvas, referenceRegion));
        }
    }
}
