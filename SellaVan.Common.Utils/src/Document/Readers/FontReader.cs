/*
 * Copies the "Font" property under a region's properties into an ILook. The family becomes a WPF
 * FontFamily, the size is parsed with the invariant culture, and the bold and italic flags become
 * WPF weights and styles.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Look;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Readers
{
  internal class FontReader
  {
    internal void Read(XElement regionElement,
        ILook look)
    {
      XElement fontElement = regionElement.XPathSelectElement("properties/property[@name='Font']");

      string family = DocumentXml.GetPropertyValue(fontElement, "Family");
      look.FontFamily = new FontFamily(family);

      string size = DocumentXml.GetPropertyValue(fontElement, "Size");
      // With the invariant culture, "12.5" reads as 12.5 even on a system that uses a comma as the
      // decimal separator.
      look.FontSize = Double.Parse(size, CultureInfo.InvariantCulture);

      bool isBold = DocumentXml.GetPropertyValueBool(fontElement, "Bold");
      // Only Bold or Normal can result, because the stored value is just a flag.
      look.FontWeight = isBold ? FontWeights.Bold : FontWeights.Normal;

      bool isItalic = DocumentXml.GetPropertyValueBool(fontElement, "Italic");
      look.FontStyle = isItalic ? FontStyles.Italic : FontStyles.Normal;

      look.Underline = DocumentXml.GetPropertyValueBool(fontElement, "Underline");
      look.Strikeout = DocumentXml.GetPropertyValueBool(fontElement, "Strikeout");
    }

  }
}
