/*
 * Stateful clipboard contract for cut, executed with no arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Clipboard
{
    using SellaVan.Common.Menu;

    public interface ICutCommand : IStatefulCommand
	{
		void Execute();
	}
}
