/*
 * Adds a PaperModel property group, with margins, paper height and width, paper code and landscape
 * flag, to an element's properties child.
 */
using System.Xml.Linq;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers
{
    internal class PaperModelWriter
    {
        internal void Write(IPaperModel paperModel, XElement parent)
        {
            // Requires parent to already have a properties child; without one, Element returns
            // null and Add throws.
            parent.Element("properties").Add(DocumentXml.NewPropertyElement("PaperModel", new[]
			{
				DocumentXml.NewPropertyElement("MarginBottom", paperModel.Margins.Bottom), 
				DocumentXml.NewPropertyElement("MarginBottom", paperModel.Margins.Bottom), 
				DocumentXml.NewPropertyElement("MarginLeft", paperModel.Margins.Left), 
				DocumentXml.NewPropertyElement("MarginRight", paperModel.Margins.Right), 
				DocumentXml.NewPropertyElement("MarginTop", paperModel.Margins.Top), 
				DocumentXml.NewPropertyElement("Height", paperModel.PaperSize.Height), 
				DocumentXml.NewPropertyElement("Width", paperModel.PaperSize.Width), 
				DocumentXml.NewPropertyElement("PaperCode", paperModel.PaperCode), 
				DocumentXml.NewPropertyElement("Landscape", paperModel.Landscape)
			}));
        }
    }
}
