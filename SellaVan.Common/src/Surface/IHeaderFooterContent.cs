/*
 * Holds the content of one header or footer slot as an RTF string.
 */
namespace SellaVan.Common.Surface
{
    public interface IHeaderFooterContent
    {
        string RtfText { get; set; }
    }
}
