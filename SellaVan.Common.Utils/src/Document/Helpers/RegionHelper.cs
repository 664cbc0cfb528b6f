/*
 * Gives regions new identities. UpdateRegionsIds assigns fresh GUIDs depth-first through
 * containers and copies each region's translation from its old id to its new one. UpdateRegionId
 * takes the id from an XML "id" attribute.
 */
using System;
using System.Collections.Generic;
using SellaVan.Common.Regions;
using System.Xml.Linq;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Surface;
using System.Runtime.InteropServices;
using System.Windows;

namespace SellaVan.Common.Utils.Document.Helpers
{
	public static class RegionHelper
	{
		public static void UpdateRegionsIds(IEnumerable<IRegion> regions, IDocumentTranslation documentTranslation)
		{
			foreach (var region in regions)
			{
				var oldId = region.LocalId;
				region.LocalId = Guid.NewGuid();
				// The translation is copied before recursing into children, while the old id is
				// still known.
				documentTranslation.CopyTranslation(oldId, region.LocalId);
				if (region is IRegionContainer)
				{
					UpdateRegionsIds((region as IRegionContainer).Regions, documentTranslation);
				}
			}
		}

		public static void UpdateRegionId(IRegion region, XElement regionElement)
		{
			if (regionElement.Attribute("id") != null)
			{
				// A value that is not a valid GUID string throws FormatException, and the region
				// keeps its old id.
				region.LocalId = new Guid(regionElement.Attribute("id").Value);
			}
		}
	}
}
