/*
 * Converts one region to and from XML: Load builds a region from an element under the given parent
 * container, and Save writes a region into a regions element.
 */
using System.Xml.Linq;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Document
{
    public interface IRegionBuilder
    {
        IRegion Load(XElement regionElement, IRegionContainer parent);
        void Save(IRegion region, XElement regionsElement);
    }
}
