/*
 * Declares the print container as a static region container that adds nothing.
 */
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.PrintContainer
{
    public interface IPrintContainer : IStaticRegionContainer
    {
    }
}
