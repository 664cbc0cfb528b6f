/*
 * Builds a region from its XML element.
 */
using System.Xml.Linq;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Document
{
    public interface IRegionReader
    {
        IRegion Read(XElement regionElement); 
    }
}
