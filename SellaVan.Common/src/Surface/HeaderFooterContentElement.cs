/*
 * Names the left, center and right content slots of a header or footer.
 */
namespace SellaVan.Common.Surface
{
    public enum HeaderFooterContentElement
    {
        LeftContent,
        CenterContent,
        RightContent
    }
}
