/*
 * Declares IFontStyle as an interface with no members at all.
 */
namespace SellaVan.Common.Application.Formatting
{
    public interface IFontStyle
    {
    }
}
