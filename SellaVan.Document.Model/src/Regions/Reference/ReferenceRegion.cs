/*
 * Displays a reference to another document as a file-name label and hosts a locked block region as
 * its only child. The constructor records the canvas path and initial file name, attaches a
 * decorator manager, and installs a factory-made block through SetBlock. Changing FileName or
 * IsRelative rebuilds the label from CanvasPath. ReferenceExists colours the URL label, and
 * Regions exposes the current block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Media;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Selection;
using SellaVan.Common.Utils;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Document.Views.Regions;
using System.Windows.Controls;
using WindowsPoint = System.Windows.Point;

namespace SellaVan.Document.Model.Regions.Reference
{
    [HorizontallyImmovable]
    [Selectable]
    public sealed class ReferenceRegion : StaticRegionContainer<ReferenceRegionView>, IReferenceRegion
    {
        #region member fields

        /// <summary>
        /// Read when building the label text: true shows the path relative to the canvas, false
        /// shows the absolute path.
        /// </summary>
        private bool isRelative;
        private Uri fileName;
        private string blockId;
        bool referenceExists;
        #endregion

        #region Properties
        /// <summary>
        /// This must be set before FileName, because the FileName setter passes CanvasPath to
        /// UpdateDisplayedFileName.
        /// </summary>
        public string CanvasPath { get; private set; }
        public IBlockRegion Block { get; private set; }
        public bool IsRelative
        {
            get { return isRelative; }
            set
            {
                isRelative = value;
                UpdateDisplayedFileName(CanvasPath);
            }
        }
        public Uri FileName
        {
            get { return fileName; }
            set
            {
                fileName = value;
                UpdateDisplayedFileName(CanvasPath);
            }
        }
        public string BlockId
        {
            get { return blockId; }
            set
            {
                blockId = value;
                // This setter uses Block, which the constructor always sets through SetBlock, so
                // Block is non-null whenever BlockId is assigned after construction.
                Block.Title = BlockId;
            }
        }
        public double DesiredHeight { get; set; }
        #endregion

        #region IReferenceRegion implementation
        public void UpdateDisplayedFileName(string canvasPath)
        {
            Content.referenceLabel.Inlines.Clear();
            if (FileName != null)
                Content.referenceLabel.Inlines.Add(new Run(
                                                       Uri.UnescapeDataString(IsRelative
                                                                              ? new Uri(canvasPath)
                                                                                    .MakeRelativeUri(FileName)
                                                                                    .ToString()
                                                                              : FileName.AbsolutePath)));
        }

        public void SetBlock(IBlockRegion blockRegion)
        {
            // When a block replaces an earlier one, its Collapsed state is carried over, so
            // swapping blocks does not expand or collapse the view. On the first call Block is
            // null, and the new block keeps its own state.
            if(Block != null)
            {
                blockRegion.Collapsed = Block.Collapsed;
            }

            Block = blockRegion;
            Block.IsLocked = true;
            Block.Parent = this;

            // The block's content is linked to this reference rather than to the block, so a
            // lookup from that content resolves to the reference region.
            LinkedRegion.SetLinkedRegion(Block.Content, this);

            Content.SetChild(Block.Content as Control);
        }
        #endregion

        public bool ReferenceExists
        {
            get { return referenceExists; }
            set
            {
                referenceExists = value;
                // Blue marks a reference whose target exists; red marks a missing one.
                Content.lblReferenceUrl.Foreground = referenceExists ? Brushes.Blue : Brushes.Red;
            }
        }

        #region Life Cycle
        public ReferenceRegion(string canvasPath)
        {
            // CanvasPath is assigned first because the FileName setter below reads it. The Uri
            // constructor throws if canvasPath is not an absolute URI.
            CanvasPath = canvasPath;
            FileName = new Uri(CanvasPath);
            Manager = new DecoratorManager(this);

            // SetBlock runs last. Block is still null at this point, so the factory block keeps
            // its own collapse state.
            SetBlock(FactoryLibrary.Factory<IRegionFactory>().BlockRegion());
        }
        #endregion

        #region implementation of StaticContainer
        public override IEnumerable<IRegion> Regions
        {
            get
            {
                // A new one-element list is built on each read, so callers cannot change the
                // region's children through it.
                var list = new List<IRegion>();
                list.Add(Block);
                return list;
            }
        }
        #endregion
    }
}
