/*
 * Writes a page break as a region element of type PageBreak, adding nothing beyond what the base
 * Write gives.
 */
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Utils.Document.Writers
{
	internal class PageBreakWriter : RegionWriter, IRegionWriter
	{
		public PageBreakWriter(RegionWriterInfo info) : base(info)
		{
		}

		public XElement Write(IRegion region)
		{
			XElement regionElement = Write(region, "PageBreak");
			return regionElement;
		}
	}
}
