/*
 * Factory contract that exposes the three page-layout commands (page break, header/footer update,
 * page settings) as read-only getters.
 */
namespace SellaVan.Common.Commands.Factories
{
    using SellaVan.Common.Commands.Interfaces.Printing;
    using SellaVan.Common.Factories;

	public interface IPrintingCommandFactory : ICommandFactory, IFactory
	{
		IInsertPageBreakCommand InsertPageBreak { get; }
		IUpdatePageHeaderFooterCommand UpdatePageHeaderFooter { get; }
		IUpdatePageSettingsCommand UpdatePageSettings { get; }
	}
}
