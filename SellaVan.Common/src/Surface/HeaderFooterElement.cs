/*
 * Names the four kinds of header and footer, which include separate first-page versions.
 */
namespace SellaVan.Common.Surface
{
    public enum HeaderFooterElement
    {
        Header,
        Footer,
        FirstPageHeader,
        FirstPageFooter
    }
}
