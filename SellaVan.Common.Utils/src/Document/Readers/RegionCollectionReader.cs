/*
 * Turns the regions list of a document or container element into live regions and attaches them to
 * a parent container. Each read makes two passes over the same region elements. The first pass
 * takes every element whose type has a registered reader, created by reflection; the second takes
 * every PageBreak element through PageBreakReader. The parent's content is then fully refreshed.
 * The constructor's settings are copied into a RegionReaderInfo for each pass, and
 * ReadReferenceContent reuses the same passes to fill a reference's block from another file,
 * overwriting the stored parent path for later reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Extenders;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.Properties;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Readers
{
    /// <summary>
    /// Класс восстановления.
    /// </summary>
    public class RegionCollectionReader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegionCollectionReader"/> class.
        /// </summary>
        /// <param name="canvasPath">The canvas path.</param>
        /// <param name="standard">The standard.</param>
        /// <param name="documentTranslation">The document translation.</param>
        /// <param name="pageGrid">The page grid.</param>
        /// <param name="parentPath">The parent path.</param>
        /// <param name="documentReadWriteType">Type of the document read write.</param>
        public RegionCollectionReader(string canvasPath, DocumentStandard standard, IDocumentTranslation documentTranslation, IPageGrid pageGrid, string parentPath = null, DocumentReadWriteType documentReadWriteType = DocumentReadWriteType.Native)
        {
            this.CanvasPath = canvasPath;
            this.Standard = standard;
            // For native reads the caller's page grid instance itself is kept; for other read
            // types the result of pageGrid.Copy(false) is kept. A null grid leaves PageGrid null,
            // and page breaks read later receive that null.
            if (pageGrid != null)
            {
                this.PageGrid = documentReadWriteType == DocumentReadWriteType.Native
                                    ? pageGrid
                                    : pageGrid.Copy(false);
            }

            this.ParentPath = parentPath;
            this.DocumentReadWriteType = documentReadWriteType;
            this.DocumentTranslation = documentTranslation;
        }

        private string CanvasPath { get; set; }

        private DocumentStandard Standard { get; set; }

        private IPageGrid PageGrid { get; set; }

        private string ParentPath { get; set; }

        private DocumentReadWriteType DocumentReadWriteType { get; set; }

        private IDocumentTranslation DocumentTranslation { get; set; }

        /// <summary>
        /// Чтение XElement и создание регионов.
        /// </summary>
        /// <param name="element">Элемент разбираемого XML.</param>
        /// <param name="parent">Родительский контейнер регионов. Прямой родитель элемента.</param>
        /// <returns>Коллекция регионов.</returns>
        public IEnumerable<IRegion> Read(XElement element, IRegionContainer parent)
        {
            var regions = new List<IRegion>();
            // A whole document element is first swapped for its translated element for the
            // reader's standard; when none exists, an empty list comes back and the parent is not
            // refreshed.
            if (element.Name == "document")
            {
                // Встречается один случай: документ восстановление документа с полем cminfobigcanvas.
                element = element.GetTranslatedDocumentElement(this.Standard);
                if (element == null)
                {
                    return regions;
                }
            }

            // Only region children of the regions element are taken; the query is lazy and is
            // enumerated once by each pass.
            var regionElements = element.XPathSelectElements("regions/region");

            // Copyable regions come first in the result, then page breaks, whatever their order in
            // the XML; for example, elements Text, PageBreak, Text give Text, Text, PageBreak.
            regions.AddRange(this.ReadCopyable(regionElements, parent));
            regions.AddRange(this.ReadNonCopyable(regionElements, parent));

            // The parent must also be an IRegion or the cast throws; its content is refreshed once
            // after both passes rather than per region.
            var content = ((IRegion)parent).Content;
            content.FullRefresh();

            return regions;
        }

        /// <summary>
        /// Чтение XElement и создание регионов.
        /// </summary>
        /// <param name="element">Элемент разбираемого XML.</param>
        /// <returns>Коллекция регионов.</returns>
        public IEnumerable<IRegion> Read(XElement element)
        {
            // Standalone reads get a fresh document region as parent, and measuring it with
            // unbounded width and height lets its content take its desired size after the refresh.
            var documentRegion = FactoryLibrary.Factory<IRegionFactory>().DocumentRegion(null);
            var regions = this.Read(element, documentRegion);
            documentRegion.Content.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

            return regions;
        }

        /// <summary>
        /// Считывание блока, на который указывает ссылка.
        /// </summary>
        /// <param name="reference">Ссылка.</param>
        /// <param name="fileName">Имя файла в котором необходимо искать блок.</param>
        /// <param name="blockId">Идентификатор блока.</param>
        public void ReadReferenceContent(IReferenceRegion reference, Uri fileName, string blockId)
        {
            // Everything but cross cursor regions is removed before loading, so if the reference
            // document cannot be loaded the block is left holding only its cursors.
            RemoveNonCursorRegions(reference.Block.BlockContainer.RegionCollection);

            var referenceDocument = DocumentFile.LoadReferenceDocument(reference, fileName);
            if (referenceDocument == null)
            {
                return;
            }

            // From here on the reader's ParentPath is the reference's local path, both for this
            // read and for any later read through the same instance.
            this.ParentPath = reference.FileName.LocalPath;

            // A block id limits reading to that one block, done by BlockReader; without one, the
            // referenced document's translated element is read whole into the block container.
            if (!string.IsNullOrEmpty(blockId))
            {
                var regionReaderInfo = new RegionReaderInfo
                                           {
                                               CanvasPath = this.CanvasPath,
                                               ParentPath = this.ParentPath,
                                               Standard = this.Standard,
                                               DocumentTranslation = this.DocumentTranslation,
                                               PageGrid = this.PageGrid
                                           };

                var blockReader = new BlockReader(regionReaderInfo);
                blockReader.ReadReferenceBlock(reference, referenceDocument, blockId);
            }
            else
            {
                var element = referenceDocument.Root.GetTranslatedDocumentElement(this.Standard);
                if (element == null)
                {
                    return;
                }

                IEnumerable<XElement> regionElements = element.XPathSelectElements("regions/region");

                this.ReadInternal(regionElements, reference.Block.BlockContainer);
            }
        }

        /// <summary>
        /// Runs the same two passes and refresh as Read, but the created regions are not collected.
        /// </summary>
        private void ReadInternal(IEnumerable<XElement> regionElements, IRegionContainer parent)
        {
            this.ReadCopyable(regionElements, parent);
            this.ReadNonCopyable(regionElements, parent);

            var content = ((IRegion)parent).Content;
            content.FullRefresh();
        }

        private IRegion ReadRegionElement(XElement regionElement, RegionReaderInfo info)
        {
            var regionType = regionElement.Attribute("type").Value;
            // The reader type is looked up by the type attribute and this reader's read/write
            // type; no match skips the element by returning null.
            var readerType = EntityReadersLibrary.GetCopyable(regionType, this.DocumentReadWriteType);
            if (readerType != null)
            {
                // Readers are built by reflection, so each registered reader type needs a public
                // constructor taking only a RegionReaderInfo.
                var constructor = readerType.GetConstructor(new[] { typeof(RegionReaderInfo) });

                var reader = constructor.Invoke(new object[] { info }) as IRegionReader;
                return reader.Read(regionElement);
            }

            return null;
        }

        private IEnumerable<IRegion> ReadCopyable(IEnumerable<XElement> regionElements, IRegionContainer parent)
        {
            var info = new RegionReaderInfo
            {
                ParentRegionContainer = parent,
                CanvasPath = this.CanvasPath,
                ParentPath = this.ParentPath,
                Standard = this.Standard,
                DocumentTranslation = this.DocumentTranslation,
                PageGrid = this.PageGrid
            };

            var regions = new List<IRegion>();
            foreach (var regionElement in regionElements)
            {
                // A non-null element from LicenseRegionReader is read in place of the original,
                // but license names are still taken from the original element and attached only
                // when there is at least one.
                var licenseRegion = LicenseRegionReader.Read(regionElement);
                var region = this.ReadRegionElement(licenseRegion ?? regionElement, info);
                // Elements with no matching reader produce null and are left out of the result.
                if (region != null)
                {
                    var licenseNames = LicenseRegionReader.ReadLicenseNames(regionElement);
                    if (licenseNames.Count > 0)
                    {
                        RegionProperties.SetLicenseNames(region as DependencyObject, licenseNames);
                    }

                    regions.Add(region);
                }
            }

            return regions;
        }

        private IEnumerable<IRegion> ReadNonCopyable(IEnumerable<XElement> regionElements, IRegionContainer parent)
        {
            var info = new RegionReaderInfo
                {
                    ParentRegionContainer = parent,
                    CanvasPath = this.CanvasPath,
                    ParentPath = this.ParentPath,
                    Standard = this.Standard,
                    DocumentTranslation = this.DocumentTranslation
                };

            // Page breaks get the page grid through PageBreakReader's constructor rather than the
            // info; ToList runs the reads now, before the caller refreshes the parent's content.
            return regionElements
                .Where(regionElement => regionElement.Attribute("type").Value == "PageBreak")
                .Select(regionElement => new PageBreakReader(info, this.PageGrid).Read(regionElement))
                .ToList();
        }

        /// <summary>
        /// Удаление уже считанных коллекций.
        /// </summary>
        /// <param name="regionCollection">Коллекция с регионами.</param>
        private static void RemoveNonCursorRegions(IRegionCollection regionCollection)
        {
            // Walking from the last index down keeps unvisited indices valid after RemoveAt; for
            // example, [A, cursor, B] removes B at 2, keeps the cursor at 1 and removes A at 0,
            // leaving [cursor].
            for (var index = regionCollection.Count - 1; index > -1; index--)
            {
                if (regionCollection[index] is ICrossCursorRegion)
                {
                    continue;
                }

                regionCollection.RemoveAt(index);
            }
        }
    }
}
