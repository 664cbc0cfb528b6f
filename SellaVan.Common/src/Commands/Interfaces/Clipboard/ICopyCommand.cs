/*
 * Stateful clipboard contract for copy, executed with no arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Clipboard
{
    using SellaVan.Common.Menu;

    public interface ICopyCommand : IStatefulCommand
	{
		void Execute();
	}
}
