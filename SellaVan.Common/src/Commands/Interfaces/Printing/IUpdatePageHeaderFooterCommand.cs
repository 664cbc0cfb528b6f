/*
 * Contract that applies a given IPageHeaderFooter to the page layout.
 */
using SellaVan.Common.Surface;

namespace SellaVan.Common.Commands.Interfaces.Printing
{
    public interface IUpdatePageHeaderFooterCommand : ICommand
    {
        void Execute(IPageHeaderFooter pageHeaderFooter);
    }
}
