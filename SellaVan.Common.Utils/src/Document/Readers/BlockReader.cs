/*
 * Turns a block region element into a block region, and finds blocks by id for reference regions.
 * ReadBlockProperties fills a factory-made block from its properties, then has a
 * RegionCollectionReader read the child regions into the block's container. ReadReferenceBlock
 * looks for a block whose Title equals the id. If there is none, it follows a reference region
 * carrying that BlockId to another file and searches that file once more.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Readers
{
    [EntityReader(EntityTypes.Block, true, DocumentReadWriteType.Reading)]
    class BlockReader : RegionReader, IRegionReader
    {
        public BlockReader(RegionReaderInfo info)
            : base(info)
        {
        }

        public IRegion Read(XElement regionElement)
        {
            var blockRegion = ReadBlockProperties(regionElement);
            ReadCommonParams(regionElement, blockRegion);

            return blockRegion;
        }

        IBlockRegion ReadBlockProperties(XElement regionElement)
        {
            if (regionElement == null)
                return null;

            var blockRegion = FactoryLibrary.Factory<IRegionFactory>().BlockRegion();

            XElement propertiesElement;

            // Every scalar property is assigned while the initializer from GetInitializer is held
            // open, and it is disposed before any child regions are read.
            using (blockRegion.GetInitializer())
            {
                propertiesElement = regionElement.Element(XmlTagNames.Properties);

                blockRegion.AllowExpand = DocumentXml.GetPropertyValueBool(propertiesElement, XmlPropNames.AllowExpand);

                // Copyable is assigned only when the property exists, so a file without it leaves
                // the value the factory gave the block.
                if (DocumentXml.ExistsPropertyValue(propertiesElement, XmlPropNames.Copyable))
                    blockRegion.Copyable = DocumentXml.GetPropertyValueBool(propertiesElement, XmlPropNames.Copyable);

                blockRegion.Collapsed = DocumentXml.GetPropertyValueBool(propertiesElement, XmlPropNames.Collapsed);
                blockRegion.BlockContainer.Content.Height = DocumentXml.GetPropertyValueDouble(propertiesElement, XmlPropNames.Height);
                blockRegion.IsLocked = DocumentXml.GetPropertyValueBool(propertiesElement, XmlPropNames.Locked);
                // LockTime is parsed with the invariant culture, so it must be stored in that
                // format; text that is not a date makes DateTime.Parse throw and stops the read.
                blockRegion.LockTime = DateTime.Parse(DocumentXml.GetPropertyValue(propertiesElement, XmlPropNames.LockTime), CultureInfo.InvariantCulture);
                blockRegion.Password = DocumentXml.GetPropertyValue(propertiesElement, XmlPropNames.Password);
                blockRegion.ShowTimestamp = DocumentXml.GetPropertyValueBool(propertiesElement, XmlPropNames.ShowTimestamp);
                blockRegion.Title = DocumentXml.GetPropertyValue(propertiesElement, XmlPropNames.Title);
            }

            // The stored collapsed state is set aside and the block stays expanded while its child
            // regions are read in; the state is applied again only after they are all in place.
            var collapsed = blockRegion.Collapsed;
            blockRegion.Collapsed = false;

            var collectionReader = new RegionCollectionReader(Info.CanvasPath, Info.Standard, Info.DocumentTranslation, Info.PageGrid, Info.ParentPath, DocumentReadWriteType.Reading);

            //Reading the blocks
            collectionReader.Read(regionElement, blockRegion.BlockContainer);

            blockRegion.Collapsed = collapsed;

            return blockRegion;
        }

        //NOTE: This method call modifies reference's properties.
        internal void ReadReferenceBlock(IReferenceRegion reference, XDocument document, string blockId)
        {
            var blockRegion = ReadBlock(document, blockId);

            if (blockRegion == null)
            {
                // The document may hold a reference region that points at the block instead; that
                // region's FileName names the document that really contains it. Only this one
                // extra hop is followed.
                var cloneBlockElement = GetRegionElement(document, EntityTypes.Reference, XmlPropNames.BlockId, blockId);

                if (cloneBlockElement != null)
                {
                    var propertiesElement = cloneBlockElement.Element(XmlTagNames.Properties);
                    var fileName = DocumentXml.GetPropertyValue(propertiesElement, XmlPropNames.FileName);

                    // Info.ParentPath must be an absolute path. With C:\docs\main.xml and FileName
                    // parts\a.xml, the result is C:\docs\parts\a.xml.
                    var baseUri = new Uri(new Uri(Info.ParentPath), fileName);

                    document = DocumentFile.LoadReferenceDocument(reference, baseUri);

                    blockRegion = ReadBlock(document, blockId);
                }
            }

            if (blockRegion == null)
                return;

            // If neither search found a block, the method returned above and the reference is left
            // untouched. Otherwise the block is attached, sized by ReferenceUtils.AdjustBlockSize
            // and marked locked.
            reference.SetBlock(blockRegion);
            ReferenceUtils.AdjustBlockSize(reference, false);
            blockRegion.IsLocked = true;
        }

        IBlockRegion ReadBlock(XDocument document, string blockId)
        {
            var blockElement = GetRegionElement(document, EntityTypes.Block, XmlPropNames.Title, blockId);

            return ReadBlockProperties(blockElement);
        }

        XElement GetRegionElement(XDocument document, string regionType, string propertyName, string propertyValue)
        {
            if (document == null)
                return null;

            var documentElement = document.Root;

            documentElement = DocumentXml.GetTranslatedDocumentElement(documentElement, Info.Standard);

            if (documentElement == null)
                return null;

            return GetRegionElement(documentElement, regionType, propertyName, propertyValue);
        }

        static XElement GetRegionElement(XElement parentElement, string regionType, string propertyName, string propertyValue)
        {
            // The search is depth first in document order: each region's own properties are
            // checked before its nested regions, so the first match wins.
            var regionElements = parentElement.XPathSelectElements(XmlTagNames.RegionsRegion);

            foreach (var regionElement in regionElements)
            {
                /*
                 * NOTE: Instance managing if there are license inside of this element.
                 */
                var licenseRegionElement = LicenseRegionReader.Read(regionElement);
                // A licence region is searched through its decrypted content; any other region is
                // used as it stands.
                var element = licenseRegionElement != null ? licenseRegionElement : regionElement;
                if (element == null)
                    continue;

                var type = element.Attribute(XmlTagNames.Type).Value;
                if (type == regionType)
                {
                    var propertiesElement = element.Element(XmlTagNames.Properties);
                    if (DocumentXml.GetPropertyValue(propertiesElement, propertyName) == propertyValue)
                        return element;
                }

                // The recursion descends into the region's own region children, so blocks nested
                // in other blocks or in decrypted licence content are found too.
                var child = GetRegionElement(element, regionType, propertyName, propertyValue);

                if (child != null)
                    return child;
            }

            return null;
        }
    }
}
