/*
 * Stateful contract that applies an IChangeLook describing a font change.
 */
namespace SellaVan.Common.Commands.Interfaces.Font
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Look;

    public interface IChangeFontCommand : IStatefulCommand
	{
		void Execute(IChangeLook fontChangeData);
	}
}
