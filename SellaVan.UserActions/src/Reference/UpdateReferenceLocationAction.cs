/*
 * Undoable change of a reference region's file, relative flag and block id. Do saves the region's
 * current three values before applying the new ones, so Undo can restore them through the same
 * UpdateReference path. Each time values are applied, the referenced content is reloaded, the
 * reference sizes are updated and the document is recalculated.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Document;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Readers;
using SellaVan.UserActions.Actions.Block;
using System;

namespace SellaVan.UserActions.Actions.Reference
{
    public class UpdateReferenceLocationAction : IUndoableAction
    {
        #region Private Properties

        private ICanvasSurface Canvas { get; set; }
        private IReferenceRegion ReferenceRegion { get; set; }
        private Uri FileName { get; set; }
        private bool IsRelative { get; set; }
        private string BlockId { get; set; }
        private Uri OldFileName { get; set; }
        private bool OldIsRelative { get; set; }
        private string OldBlockId { get; set; }

        #endregion

        public UpdateReferenceLocationAction(ICanvasSurface canvas, IReferenceRegion referenceRegion, Uri fileName, bool isRelative, string blockId)
        {
            Canvas = canvas;
            ReferenceRegion = referenceRegion;
            FileName = fileName;
            IsRelative = isRelative;
            BlockId = blockId;
        }

        public void Do()
        {
            OldFileName = ReferenceRegion.FileName;
            OldIsRelative = ReferenceRegion.IsRelative;
            OldBlockId = ReferenceRegion.BlockId;
            Redo();
        }

        public void Undo()
        {
            UpdateReference(OldFileName, OldIsRelative, OldBlockId);
        }

        public void Redo()
        {
            UpdateReference(FileName, IsRelative, BlockId);
        }

        private void UpdateReference(Uri fileName, bool isRelative, string blockId)
        {
            ReferenceRegion.FileName = fileName;
            ReferenceRegion.IsRelative = isRelative;
            ReferenceRegion.BlockId = blockId;
            // When the region's block is not collapsed, a BlockToggleAction is run directly here,
            // not recorded. This happens before new content is read into the region.
            if (!ReferenceRegion.Block.Collapsed)
                new BlockToggleAction(ReferenceRegion.Block).Do();
            LoadDocument(ReferenceRegion, fileName, blockId);
            // Sizing and recalculation come after the load, so they work on the newly read
            // content.
            ReferenceUtils.UpdateReferencesSize(ReferenceRegion);
            Canvas.Document.Calculation.Calculate();
        }

        private void LoadDocument(IReferenceRegion referenceRegion, Uri fileName, string blockId)
        {
            // A new reader is built for each load. It uses the canvas path and the document's
            // active standard, translation and page, in editing mode.
            var reader = new RegionCollectionReader(Canvas.Path, Canvas.Document.ActiveStandard, Canvas.Document.DocumentTranslation, Canvas.Document.Page, null, DocumentReadWriteType.Editing);
            reader.ReadReferenceContent(referenceRegion, fileName, blockId);
        }
    }
}
