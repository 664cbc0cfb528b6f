/*
 * One header or footer split into left, center and right content, with one of those slots marked
 * active.
 */
namespace SellaVan.Common.Surface
{
    public interface IHeaderFooter
    {
        HeaderFooterContentElement ActiveContentElement { get; set; }
        IHeaderFooterContent LeftContent { get; }
        IHeaderFooterContent CenterContent { get; }
        IHeaderFooterContent RightContent { get; }
    }
}
