/*
 * Turns a region into its XML element.
 */
using System.Xml.Linq;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Document
{
    public interface IRegionWriter
    {
        XElement Write(IRegion region);
    }
}
