/*
 * Restores groups of linked regions and gives them to the document's linked-region manager.
 * ReadGroups and ReadGroup call each other recursively: a group holds region references and nested
 * groups. References are resolved by id against regions the region manager already holds, so only
 * regions loaded before Read runs can be linked. References that cannot be resolved are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Readers
{
  public class LinkedRegionsReader
  {
    private readonly XElement documentElement;
    private readonly ITranslatedDocumentEntity documentEntity;
    private readonly DocumentStandard documentStandard;

    public LinkedRegionsReader(ITranslatedDocumentEntity documentEntity, XElement documentElement, DocumentStandard documentStandard)
    {
      this.documentElement = documentElement;
      this.documentEntity = documentEntity;
      this.documentStandard = documentStandard;
    }

    public void Read()
    {
      IEnumerable<IRegionGroup> groups = ReadGroups(documentElement);

      documentEntity.Managers.LinkedRegions.InitializeGroups(groups);
    }

    private IEnumerable<IRegionGroup> ReadGroups(XElement parentElement)
    {
      string xPath = "groups";
      // Only at the document root is the path prefixed with the translated document's XPath for
      // the chosen standard. Nested group elements hold their "groups" element directly.
      if (parentElement.Name == "document")
      {
        xPath = DocumentXml.GetTranslatedDocumentXPath(parentElement, documentStandard) + "/" + xPath;
      }

      var groups = new List<IRegionGroup>();
      XElement groupsElement = parentElement.XPathSelectElement(xPath);

      if (groupsElement != null)
      {
        foreach (XElement groupElement in groupsElement.Elements("group"))
        {
          IRegionGroup group = ReadGroup(groupElement);
          if (group != null)
          {
            groups.Add(group);
          }
        }
      }
      return groups;
    }

    private IRegionGroup ReadGroup(XElement groupElement)
    {
      IEnumerable<IRegion> regions = ReadRegions(groupElement);
      IEnumerable<IRegionGroup> groups = ReadGroups(groupElement);

      // Empty groups are dropped. For example, take a group whose only child is an empty subgroup:
      // the subgroup returns null, so the parent has neither groups nor regions and is dropped as
      // well.
      if (groups.FirstOrDefault() != null || regions.FirstOrDefault() != null)
      {
        return FactoryLibrary.Factory<IRegionFactory>().RegionGroup(regions, groups);
      }

      return null;
    }

    private IEnumerable<IRegion> ReadRegions(XElement parentElement)
    {
      XElement regionsElement = parentElement.Element("regions");
      List<IRegion> linkedRegions = new List<IRegion>();
      if (regionsElement != null)
      {
        // Each "region" child needs an "id" attribute in GUID form, and new Guid throws
        // FormatException otherwise. Ids with no matching region are left out of the list.
        linkedRegions.AddRange(regionsElement.Elements("region")
                                            .Where(regionElement => regionElement != null)
                                            .Select(regionElement => regionElement.Attribute("id").Value)
                                            .Select(regionId => documentEntity.Managers.Region.FindRegion(new Guid(regionId)))
                                            .Where(region => region != null));
      }
      return linkedRegions;
    }
  }
}
