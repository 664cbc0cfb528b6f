/*
 * Duplicates a set of regions as one undoable step. Redo copies the regions into the canvas root,
 * copies the linked-region groups they belong to, then places each copy at its original's location
 * inside that original's parent; Do just runs Redo. Undo detaches every copy and removes the
 * copied groups.
 */
using System.Collections.Generic;
using System.Windows;
using SellaVan.Common.Actions;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document;
using SellaVan.UserActions.Actions.MoveAndResize.Helpers;

namespace SellaVan.UserActions.Actions.MoveAndResize
{
    internal class CopyAction : IUndoableAction
    {
        private readonly ICanvasSurface canvas;
        private readonly List<IRegion> regions = new List<IRegion>();
        private IEnumerable<IRegionGroup> copiedGroups;

        public CopyAction(ICanvasSurface canvas, IEnumerable<IRegion> regions)
        {
            this.canvas = canvas;
            this.regions.AddRange(regions);
        }

        /// <summary>
        /// Replaced by each Redo, so it holds the copies from the latest run; Undo enumerates it
        /// and needs a prior Do or Redo.
        /// </summary>
        public IEnumerable<IRegion> CopiedRegions;

        public void Do()
        {
            Redo();
        }

        public void Undo()
        {
            foreach (var copiedRegion in CopiedRegions)
            {
                ((IRegionContainer)copiedRegion.Parent).RegionCollection.Remove(copiedRegion);
            }

            // Remove groups created after copy
            canvas.Document.Managers.LinkedRegions.RemoveGroups(copiedGroups);
        }

        public void Redo()
        {
            var copyHelper = new CopyRegions(canvas.Document, null, DocumentReadWriteType.None);
            CopiedRegions = copyHelper.Copy(regions, canvas.RootRegion, true);

            var groupHelper = new CopyRegionGroups(canvas.Document.Managers.LinkedRegions, canvas.Document.Managers.LinkedRegions);
            copiedGroups = groupHelper.Copy(regions, CopiedRegions);

            // Copies are matched to originals by position: the i-th copy goes where regions[i] is,
            // inside regions[i]'s parent. For this to work, Copy must return the copies in input
            // order.
            var i = 0;
            foreach (var copiedRegion in CopiedRegions)
            {
                RegionsPositionsHelper.MoveToSamePosition(canvas, regions[i].Parent, copiedRegion, regions[i]);
                i++;
            }
        }
    }
}
