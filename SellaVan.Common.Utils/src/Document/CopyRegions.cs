/*
 * Copies regions by writing them to XML and reading the XML back under a destination container, so
 * the copies are new objects built by the document's own writer and reader. Both steps use the
 * document's path, active standard and translation together with the chosen read/write type. The
 * reader also takes the page and an optional parent path. Region ids can be renewed afterwards on
 * request.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers;
using SellaVan.Common.Utils.Document.Writers;

namespace SellaVan.Common.Utils.Document
{
    public class CopyRegions
    {
        private readonly IDocumentEntity documentEntity;
        private readonly string parentPath;
        private readonly DocumentReadWriteType documentReadWriteType;

        public CopyRegions(IDocumentEntity documentEntity, string parentPath = null,
            DocumentReadWriteType documentReadWriteType = DocumentReadWriteType.UserDefined)
        {
            this.documentEntity = documentEntity;
            this.parentPath = parentPath;
            this.documentReadWriteType = documentReadWriteType;
        }

        public IEnumerable<IRegion> Copy(IEnumerable<IRegion> regions, IRegionContainer destinationParent, bool updateRegionId = false)
        {
            var doc = new XElement("regions");
            var writer = new RegionCollectionWriter(documentEntity.Path, documentEntity.ActiveStandard, doc.Document, doc,
                documentEntity.DocumentTranslation, documentReadWriteType);
            writer.Write(regions);

            var reader = new RegionCollectionReader(documentEntity.Path, documentEntity.ActiveStandard,
                                                    documentEntity.DocumentTranslation, documentEntity.Page, parentPath,
                documentReadWriteType);
            // The reader receives the written regions element wrapped in a translated-document
            // root, not the bare element.
            var copyRegions = reader.Read(new XElement("translated-document", doc), destinationParent);

            // Ids are renewed only on request; with the default false, the copies keep the ids as
            // the reader produced them.
            if(updateRegionId)
            {
                RegionHelper.UpdateRegionsIds(copyRegions, documentEntity.DocumentTranslation);
            }
            
            
            return copyRegions;
        }
    }
}
