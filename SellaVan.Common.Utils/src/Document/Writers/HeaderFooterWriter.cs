/*
 * Writes page header and footer settings as one HeaderFooter property inside the parent's
 * properties. It first writes the page numbering start, the first-page flag, the margins and the
 * frame visibility. SaveContent then flattens the four sections into sibling properties by
 * prefixing each name with the section name. The element therefore holds twelve RTF text
 * properties after the seven settings.
 */
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers {
	internal class HeaderFooterWriter {
        internal void Write(IPageHeaderFooter pageHeaderFooter, XElement parentElement) {

            XElement headerFooterElement =
                DocumentXml.NewPropertyElement("HeaderFooter",
                        DocumentXml.NewPropertyElement("StartPageNumber", pageHeaderFooter.StartPageNumber),
                        DocumentXml.NewPropertyElement("DifferrentFirstPage", pageHeaderFooter.DifferrentFirstPage),
                        DocumentXml.NewPropertyElement("HeaderFromTop", pageHeaderFooter.HeaderFromTop),
                        DocumentXml.NewPropertyElement("FooterFromBottom", pageHeaderFooter.FooterFromBottom),
                        DocumentXml.NewPropertyElement("PageFrameVisible", pageHeaderFooter.PageFrameVisible),
                        DocumentXml.NewPropertyElement("HeaderFrameVisible", pageHeaderFooter.HeaderFrameVisible),
                        DocumentXml.NewPropertyElement("FooterFrameVisible", pageHeaderFooter.FooterFrameVisible)
                );

            // Add the description element
            parentElement.Element("properties").Add(headerFooterElement);

            // Save the sections
            SaveContent(headerFooterElement, pageHeaderFooter.Header, "Header");
            SaveContent(headerFooterElement, pageHeaderFooter.Footer, "Footer");
            // The first-page sections are saved even when DifferrentFirstPage is false, so their
            // text is always present and every section must be non-null.
            SaveContent(headerFooterElement, pageHeaderFooter.HeaderFirstPage, "HeaderFirstPage");
            SaveContent(headerFooterElement, pageHeaderFooter.FooterFirstPage, "FooterFirstPage");

        }

        /// <summary>
        /// Property names are the prefix plus the position; for example, prefix Footer gives
        /// FooterLeftContentRtfText, FooterCenterContentRtfText and FooterRightContentRtfText.
        /// </summary>
        private void SaveContent(XElement element, IHeaderFooter content, string prefixName) {
            element.Add(
                DocumentXml.NewPropertyElement(prefixName + "LeftContentRtfText", content.LeftContent.RtfText),
                DocumentXml.NewPropertyElement(prefixName + "CenterContentRtfText", content.CenterContent.RtfText),
                DocumentXml.NewPropertyElement(prefixName + "RightContentRtfText", content.RightContent.RtfText)

            );
        }
    }
}
