using System;
using System.Collections.Generic;
using System.Windows;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Selection;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using System.Linq;

namespace SellaVan.Document.Model.Regions {
    /// <summary>
    /// A manager for handling regions.
    /// </summary>
    public class RegionManager : IRegionManager {
        #region Properties

        private IRegionContainer RegionContainer { get; set; }

        private ITranslatedDocumentEntity DocumentEntity { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="documentEntity">Document contain the regions.</param>
        public RegionManager(ITranslatedDocumentEntity documentEntity) {
            DocumentEntity = documentEntity;
            RegionContainer = DocumentEntity.Root;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Move a region to a new location in its containing region or to another container according to the
        /// location being inside that other container.
        /// </summary>
        /// <param name="region">Region to move.</param>
        /// <param name="location">Location relative to the root container.</param>
        public void Move(IRegion region, Point location) {
            // возьмем контейнер над курсором (если нет, контейнер это вообще все документ)
            IRegionContainer containerAtLocation = GetContainerAtLocation(region, location);
            // перевести оттносительный локацию глобал коорд-х
            Point containerAtLocationPosition = containerAtLocation.Content.TranslatePoint(new Point(), RegionContainer.Content);
            Vector offset = location - containerAtLocationPosition;

            ShrinkContainerIfRequred(region);

            if (ReferenceEquals(containerAtLocation, region.Parent)) {
                containerAtLocation.Manager.SetLocation(region, new Point(offset.X, offset.Y));
            } else if (region.Parent is IRegionContainer) {
                ((IRegionContainer)region.Parent).RegionCollection.Remove(region);
                containerAtLocation.RegionCollection.Add(region);
                containerAtLocation.Manager.SetLocation(region, new Point(offset.X, offset.Y));
            }
            ExpandContainerIfRequred(region);
        }

        /// <summary>
        /// Get the first container that contains the given location (relative to document).
        /// </summary>
        /// <param name="region">Region to move.</param>
        /// <param name="location">Location relative to the root container.</param>
        /// <returns>Container region that contains the given location.</returns>
        public IRegionContainer GetContainerAtLocation(IRegion region, Point location) {
            return ValidateContainerRegion(region, RegionContainer.Manager.GetRegionContainerAtLocation(location) ?? RegionContainer);
        }

        /// <summary>
        /// Check if a region is locked or any of its ancestor regions is locked.
        /// </summary>
        /// <param name="region">Region to check.</param>
        /// <returns>True if the region is locked - i.e. itself or its parent is locked; false otherwise.</returns>
        public bool IsLocked(IRegion region) {
            if (!region.IsLocked) {
                return GetParentRegions(region).Count(r => r.IsLocked) > 0;
            }
            return true;
        }

        /// <summary>
        /// Check if a region is not copyable or any of its ancestor regions is not copyable.
        /// </summary>
        /// <param name="region">Region to check.</param>
        /// <returns>True if the region is not copyable - i.e. itself or its parent is not copyable; false otherwise.</returns>
        public bool IsNotCopyable(IRegion region) {
            if (!(region is ICopyableRegion) || (region as ICopyableRegion).Copyable) {
                return GetParentRegions(region).Count(r => r is ICopyableRegion && !(r as ICopyableRegion).Copyable) > 0;
            }
            return true;
        }

        /// <summary>
        /// Check if a region is inside a reference or any of its ancestor regions is inside reference.
        /// </summary>
        /// <param name="region">Region to check.</param>
        /// <returns>True if the region is inside a reference - i.e. itself or its parent is inside a reference; false otherwise.</returns>
        public bool IsInReference(IRegion region) {
            if (!(region is IReferenceRegion)) {
                return GetParentRegions(region).Count(r => r is IReferenceRegion) > 0;
            }
            return true;
        }

        /// <summary>
        /// Check if a region is inside a collapsed block or any of its ancestor regions is inside collapsed block.
        /// </summary>
        /// <param name="region">Region to check.</param>
        /// <returns>True if the region is inside a collapsed block - i.e. itself or its parent is inside collapsed block; false otherwise.</returns>
        public bool IsRegionInCollapsedBlock(IRegion region) {
            return GetParentRegions(region).Where(parentRegion => parentRegion is IBlockRegion).Any(parentBlockRegion => (parentBlockRegion as IBlockRegion).Collapsed);
        }

        private static IEnumerable<IRegion> GetParentRegions(IRegion childRegion) {
            while (childRegion.Parent != null) {
                yield return childRegion.Parent;
                childRegion = childRegion.Parent;
            }
        }

        private static void ShrinkContainerIfRequred(IRegion region) {

            if (!AttributeHelper.HasAttribute(region, typeof(HorizontallyImmovableAttribute))) {
                return;
            }

            Rect bounds = ContainerManagerUtils.GetBounds(region);
            var deltaY = bounds.Height;
            FactoryLibrary.Factory<IInsertDeleteLinesCommandFactory>().Expand.Execute(region.Parent, bounds.Top, -deltaY);
        }

        // проверка на попадание в группировочный регион
        private static IRegionContainer ValidateContainerRegion(IRegion draggableRegion, IRegionContainer candidateContainer) {
            IRegion region = candidateContainer;

            while (region != null && region != draggableRegion) {
                region = region.Parent;
            }

            if (region == draggableRegion) {
                region = draggableRegion.Parent;
                while (region != null && !(region is IRegionContainer)) {
                    region = region.Parent;
                }
                return region as IRegionContainer;
            }
            return candidateContainer;
        }
        
        private static void ExpandContainerIfRequred(IRegion region) {
            
            if (!AttributeHelper.HasAttribute(region, typeof(HorizontallyImmovableAttribute))) {
                return;
            }

            Rect bounds = ContainerManagerUtils.GetBounds(region);
            double deltaY = bounds.Height;
            FactoryLibrary.Factory<IInsertDeleteLinesCommandFactory>().Expand.Execute(region.Parent, bounds.Top, deltaY);
        }

        /// <summary>
        /// Move a region by an offset in its containing region
        /// (choosing the best container to place it in accordingly).
        /// </summary>
        /// <param name="region">Region to move.</param>
        /// <param name="delta">Diference from current location.</param>
        /// <remarks>
        /// This function doesn't send the notifications!
        /// </remarks>
        public void MoveBy(IRegion region, Vector delta) {
            Point absoluteLocation = GetAbsoluteLocation(region) + delta;
            Move(region, absoluteLocation);
        }

        /// <summary>
        /// Get a region's top-left corner location relative to the document.
        /// </summary>
        /// <param name="region">Region to locate.</param>
        /// <returns>Location of region.</returns>
        public Point GetAbsoluteLocation(IRegion region) {
            return region.Content.TranslatePoint(new Point(), RegionContainer.Content);
        }

        /// <summary>
        /// Get the left-most and top-most corner location relative to the document
        /// out of all region's corner locations.
        /// </summary>
        /// <param name="regions">Regions to locate.</param>
        /// <returns>Left-most and top-most corner location of all regions.</returns>
        public Point GetAbsoluteLocation(IEnumerable<IRegion> regions) {
            Point regionLocation;
            var minLocation = new Point(Double.MaxValue, Double.MaxValue);
            foreach (IRegion region in regions) {
                regionLocation = GetAbsoluteLocation(region);
                if (minLocation.X > regionLocation.X) {
                    minLocation.X = regionLocation.X;
                }
                if (minLocation.Y > regionLocation.Y) {
                    minLocation.Y = regionLocation.Y;
                }
            }
            return minLocation;
        }

        /// <summary>
        /// Find the region that has the given local id.
        /// </summary>
        /// <param name="localId">Local id of region.</param>
        /// <returns>Region that has the given local id if such exists; otherwise null.</returns>
        public IRegion FindRegion(Guid localId) {
            return GetRegionById(new IRegionContainer[] { RegionContainer }, localId);
        }

        private static IRegion GetRegionById(IEnumerable<IRegion> regionCollection, Guid localId) {
            IRegion containerRegion;
            foreach (IRegion region in regionCollection) {
                if (region.LocalId.Equals(localId)) {
                    return region;
                }
                if (region is IStaticRegionContainer) {
                    containerRegion = GetRegionById((region as IStaticRegionContainer).Regions, localId);
                    if (containerRegion != null) {
                        return containerRegion;
                    }
                }
            }
            return null;
        }

        #endregion
    }
}
