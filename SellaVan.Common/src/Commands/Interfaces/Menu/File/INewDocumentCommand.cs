/*
 * Stateful contract that creates a new document, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.File
{
    using SellaVan.Common.Menu;

    public interface INewDocumentCommand : IStatefulCommand
	{
		void Execute();
	}
}
