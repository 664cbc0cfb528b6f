/*
 * Builds a page header and footer setup from the "HeaderFooter" property under a parent's
 * properties. The page number, distances and frame flags are read directly. Then the four content
 * slots are filled with RTF text for their left, center and right parts.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Readers
{
  internal class HeaderFooterReader
  {
    internal IPageHeaderFooter Read(XElement parent)
    {
      IPageHeaderFooter headerFooter = FactoryLibrary.Factory<IPrintingFactory>().PageHeaderFooter();
      XElement headerFooterElement = parent.XPathSelectElement("properties/property[@name='HeaderFooter']");
      headerFooter.StartPageNumber = DocumentXml.GetPropertyValueInt(headerFooterElement, "StartPageNumber");
      headerFooter.DifferrentFirstPage = DocumentXml.GetPropertyValueBool(headerFooterElement, "DifferrentFirstPage");
      headerFooter.HeaderFromTop = DocumentXml.GetPropertyValueInt(headerFooterElement, "HeaderFromTop");
      headerFooter.FooterFromBottom = DocumentXml.GetPropertyValueInt(headerFooterElement, "FooterFromBottom");
      headerFooter.PageFrameVisible = DocumentXml.GetPropertyValueBool(headerFooterElement, "PageFrameVisible");
      headerFooter.HeaderFrameVisible = DocumentXml.GetPropertyValueBool(headerFooterElement, "HeaderFrameVisible");
      headerFooter.FooterFrameVisible = DocumentXml.GetPropertyValueBool(headerFooterElement, "FooterFrameVisible");

      // Header, Footer and the two first-page variants already exist on headerFooter. LoadContent
      // writes into their parts rather than replacing them.
      LoadContent(headerFooterElement, headerFooter.Header, "Header");
      LoadContent(headerFooterElement, headerFooter.Footer, "Footer");
      LoadContent(headerFooterElement, headerFooter.HeaderFirstPage, "HeaderFirstPage");
      LoadContent(headerFooterElement, headerFooter.FooterFirstPage, "FooterFirstPage");

      return headerFooter;
    }
 
    /// <summary>
    /// Property names are built from the prefix. For example, with "HeaderFirstPage" the left part
    /// reads "HeaderFirstPageLeftContentRtfText" and the right part reads
    /// "HeaderFirstPageRightContentRtfText".
    /// </summary>
    private static void LoadContent(XElement element, IHeaderFooter content, string prefixName)
    {
      content.LeftContent.RtfText = DocumentXml.GetPropertyValue(element, string.Format("{0}LeftContentRtfText", prefixName));
      content.CenterContent.RtfText = DocumentXml.GetPropertyValue(element, string.Format("{0}CenterContentRtfText", prefixName));
      content.RightContent.RtfText = DocumentXml.GetPropertyValue(element, string.Format("{0}RightContentRtfText", prefixName));
    }
  }
}
