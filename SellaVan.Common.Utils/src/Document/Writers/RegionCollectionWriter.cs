/*
 * Turns a sequence of document regions into XML child elements of one parent element. For each
 * region, Write builds a fresh RegionWriterInfo from the stored settings, and GetRegionWriter
 * picks a writer by the region's interface type. The writer's element is then passed to
 * LicenseRegionWriter before it is added. Regions with no matching writer are skipped, and
 * reference regions get a different writer depending on the read/write type given at construction.
 */
using System.Collections.Generic;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.Image;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Regions.VariableDefinition;
using SellaVan.Common.Utils.Document.Writers.Drawing;
using SellaVan.Common.Utils.Document.Writers.Reference;
using System.Xml.Linq;

namespace SellaVan.Common.Utils.Document.Writers
{
    internal class RegionCollectionWriter
    {
        /// <summary>
        /// These settings are fixed at construction and are copied into every RegionWriterInfo, so
        /// all regions in one call share them.
        /// </summary>
        private string CanvasPath
        {
            get;
            set;
        }

        private DocumentStandard Standard
        {
            get;
            set;
        }

        private XDocument Document
        {
            get;
            set;
        }

        private XElement ParentElement
        {
            get;
            set;
        }
        
        /// <summary>
        /// Read only for reference regions, to choose between the memory, printable and normal
        /// reference writers.
        /// </summary>
        private DocumentReadWriteType DocumentReadWriteType
        {
            get;
            set;
        }

        private IDocumentTranslation DocumentTranslation
        {
            get;
            set;
        }

        /// <summary>
        /// documentReadWriteType defaults to Normal, which selects the plain ReferenceWriter.
        /// </summary>
        public RegionCollectionWriter(string canvasPath, DocumentStandard standard, XDocument document, XElement parentElement, IDocumentTranslation documentTranslation, DocumentReadWriteType documentReadWriteType = DocumentReadWriteType.Normal)
        {
            this.CanvasPath = canvasPath;
            this.Standard = standard;
            this.Document = document;
            this.ParentElement = parentElement;
            this.DocumentReadWriteType = documentReadWriteType;
            this.DocumentTranslation = documentTranslation;
        }

        public void Write(IEnumerable<IRegion> regions)
        {
            foreach (var region in regions)
            {
                // A new info object is built for each region, and ParentElement is not passed in,
                // so the parent only receives the element that the writer returns.
                RegionWriterInfo regionWriterInfo = new RegionWriterInfo() { Document = Document, CanvasPath = CanvasPath, DocumentTranslation = DocumentTranslation, Standard = Standard };
                IRegionWriter regionWriter = GetRegionWriter(region, regionWriterInfo);

                if (regionWriter != null)
                {
                    XElement regionElement = regionWriter.Write(region);                    
                    // When LicenseRegionWriter returns null, the plain region element is added;
                    // otherwise the element it returns is added instead.
                    XElement licenseElement = new LicenseRegionWriter(Document).Write(region, regionElement); 

                    this.ParentElement.Add(licenseElement ?? regionElement);
                }                
            }
        }

        /// <summary>
        /// The checks run in order and the first matching interface wins. For example, a region
        /// that is both an IBlockRegion and an ITextRegion gets a BlockWriter, so moving a check
        /// changes which writer handles such regions.
        /// </summary>
        private IRegionWriter GetRegionWriter(IRegion region, RegionWriterInfo regionWriterInfo)
        {
            if (region is IMathExpressionRegion)
            {
                return new MathExpressionWriter(regionWriterInfo);
            }
            
            if (region is IPageBreak)
            {
                return new PageBreakWriter(regionWriterInfo);
            }

            if (region is IImageRegion)
            {
                return new ImageWriter(regionWriterInfo);
            }

            if (region is IBlockRegion)
            {
                return new BlockWriter(regionWriterInfo);
            }

            if (region is ITextRegion)
            {
                return new TextWriter(regionWriterInfo);
            }

            if (region is IDrawingRegion)
            {
                return new DrawingRegionWriter(regionWriterInfo);
            }

            if (region is IDrawingBeginRegion)
            {
                return new DrawingBeginRegionWriter(regionWriterInfo);
            }

            if (region is IDrawingEndRegion)
            {
                return new DrawingEndRegionWriter(regionWriterInfo);
            }

            if (region is IProgrammingRegion)
            {
                return new ProgrammingRegionWriter(regionWriterInfo);
            }

            if (region is IVariableDefinitionRegion)
            {
                return new VariableDefinitionRegionWriter(regionWriterInfo);
            }

            if (region is IMathControlContainerRegion)
            {
                return new MathControlRegionWriter(regionWriterInfo);
            }

            if (region is IReferenceRegion)
            {                
                // Memory and Printable choose their own writers; Normal and any other value fall
                // back to ReferenceWriter.
                switch (DocumentReadWriteType)
                {
                    case DocumentReadWriteType.Memory:
                        return new ReferenceWriterMemory(regionWriterInfo);
                    case DocumentReadWriteType.Printable:
                        return new ReferenceWriterPrintable(regionWriterInfo);
                    default:
                        return new ReferenceWriter(regionWriterInfo);
                }                
            }

            // A null result makes Write skip the region, so an unmatched region type is left out
            // without an error.
            return null;
        }
    }
}
