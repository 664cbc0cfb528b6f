/*
 * Stateful contract that creates a document from a template, taking no arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.File
{
    using SellaVan.Common.Menu;

    public interface INewFromTemplateCommand : IStatefulCommand
	{
		void Execute();
	}
}
