/*
 * Stateful clipboard contract for paste, executed with no arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Clipboard
{
    using SellaVan.Common.Menu;

    public interface IPasteCommand : IStatefulCommand
	{
		void Execute();
	}
}
