/*
 * Inserts a reference region and points it at a file and block, all as one compound step. The
 * InsertReferenceAction is built first because its ReferenceRegion is set only inside its
 * BuildAlgorithm. The location update then gets that region together with the file Uri, the
 * relative flag and the block id.
 */
using SellaVan.Common.Surface;
using SellaVan.UserActions.History;
using System;

namespace SellaVan.UserActions.Actions.Reference
{
    public class InsertReferenceMetaAction : MetaUserAction
    {
        #region Private Properties

        private ICanvasSurface Canvas { get; set; }
        private Uri FileName { get; set; }
        private string BlockId { get; set; }
        private bool IsRelative { get; set; }
        #endregion

        public InsertReferenceMetaAction(ICanvasSurface canvas, Uri fileName, string blockId, bool isRelative)
        {
            Canvas = canvas;
            FileName = fileName;
            BlockId = blockId;
            IsRelative = isRelative;
        }

        protected override void BuildAlgorithm()
        {
            var insertReference = new InsertReferenceAction(Canvas);
            this.BuildAction<InsertReferenceAction>(insertReference);
            this.BuildAction<UpdateReferenceLocationAction>(new UpdateReferenceLocationAction(Canvas, insertReference.ReferenceRegion, FileName, IsRelative, BlockId));
        }
    }
}
