/*
 * A reference reader for the memory mode. It rebuilds relative file names from a stored absolute
 * path and loads content in Memory mode.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using System;
using System.Xml.Linq;

namespace SellaVan.Common.Utils.Document.Readers.Reference
{
    [EntityReader(EntityTypes.Reference, true, DocumentReadWriteType.Memory)]
    public class ReferenceReaderMemory : ReferenceReader
    {
        public ReferenceReaderMemory(RegionReaderInfo info) : base(info)
        {
        }

        protected override string CorrectFileName(XElement propertiesElement, IReferenceRegion referenceRegion, string fileName)
        {
            // Only a relative reference that has an AbsolutePath property is recomputed; in every
            // other case the stored name is kept.
            var absoluteUri = referenceRegion.IsRelative && DocumentXml.ExistsPropertyValue(propertiesElement, XmlPropNames.AbsolutePath) ? DocumentXml.GetPropertyValue(propertiesElement, XmlPropNames.AbsolutePath) : string.Empty;
            if (string.IsNullOrEmpty(absoluteUri))
                return fileName;

            // The name is made relative to the canvas and then unescaped, so spaces stay plain.
            // With canvas C:\docs\main.xml and absolute path C:\docs\sub\b.xml, the result is
            // sub/b.xml.
            var relativeUri = new Uri(Info.CanvasPath).MakeRelativeUri(new Uri(absoluteUri));
            return Uri.UnescapeDataString(relativeUri.OriginalString);
        }

        protected override RegionCollectionReader GetRegionCollectionReader(string canvasPath)
        {
            return new RegionCollectionReader(canvasPath, Info.Standard, Info.DocumentTranslation, Info.PageGrid, string.Empty, DocumentReadWriteType.Memory);
        }
    }
}
