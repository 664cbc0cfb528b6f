/*
 * Stateful contract that shows the header and footer for an IPageHeaderFooter.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.View
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Surface;

    public interface IShowHeaderFooterCommand : IStatefulCommand
	{
		void Execute(IPageHeaderFooter pageHeaderFooter);
	}
}
