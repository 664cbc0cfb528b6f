/*
 * Adds a Font property to a region's properties by flattening a look into the family source name,
 * the size and four style flags.
 */
using System.Xml.Linq;
using SellaVan.Common.Look;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers {

	internal class FontWriter {

        internal void Write(ILook font, XElement regionElement) {
            XElement fontElement = DocumentXml.NewPropertyElement("Font",
                                        DocumentXml.NewPropertyElement("Family", font.FontFamily.Source),
                                        DocumentXml.NewPropertyElement("Size", font.FontSize),
                                        DocumentXml.NewPropertyElement("Bold", font.FontWeight != System.Windows.FontWeights.Normal),
                                        DocumentXml.NewPropertyElement("Italic", font.FontStyle != System.Windows.FontStyles.Normal),
                                        DocumentXml.NewPropertyElement("Underline", font.Underline),
                                        DocumentXml.NewPropertyElement("Strikeout", font.Strikeout)
                                     );
            // The region element must already have a properties child, since Add is called on the
            // lookup result directly.
            regionElement.Element("properties").Add(fontElement);
        }
    }

}
