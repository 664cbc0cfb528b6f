/*
 * Serializes the document's linked region groups as a nested tree under the given document
 * element. Write fetches the top-level groups from the linked regions manager, and WriteGroups and
 * WriteGroup then call each other recursively. Each group element holds a groups element for its
 * subgroups followed by a regions element listing its regions. An empty group list still yields an
 * empty groups element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Utils.Document.Writers {

    internal class LinkedRegionsWriter {

        private readonly XElement documentElement;
        private readonly ITranslatedDocumentEntity documentEntity;

        public LinkedRegionsWriter(ITranslatedDocumentEntity documentEntity, XElement documentElement) {
            this.documentElement = documentElement;
            this.documentEntity = documentEntity;
        }

        public void Write() {
            IEnumerable<IRegionGroup> linkedRegionGroups =
                documentEntity.Managers.LinkedRegions.GetGroups();
            WriteGroups(linkedRegionGroups, documentElement);
        }

        private void WriteGroups(IEnumerable<IRegionGroup> groups, XElement parentElement) {
            var groupsElement = new XElement("groups");
            // Add to element to document
            parentElement.Add(groupsElement);

            groups.ToList().ForEach(group => WriteGroup(group, groupsElement));
        }

        private void WriteGroup(IRegionGroup group, XElement parentElement) {

            var groupElement = new XElement("group");
            parentElement.Add(groupElement);

            // Subgroups are written before regions, so every group element holds groups then
            // regions, and both are present even when empty.
            WriteGroups(group.Groups, groupElement);
            WriteRegions(group.Regions, groupElement);
        }


        private static void WriteRegions(IEnumerable<IRegion> regions, XElement parentElement) {
            var regionsElement = new XElement("regions");
            parentElement.Add(regionsElement);
            regions.ToList().ForEach(region => WriteRegion(region, regionsElement));
        }

        private static void WriteRegion(IRegion region, XElement parentElement) {
            var regionElement = new XElement("region");
            // Only the local id is stored; no other region data appears in the group tree.
            regionElement.SetAttributeValue("id", region.LocalId);

            parentElement.Add(regionElement);
        }
    }
}
