/*
 * Stateful contract that opens documents from no argument, one file name, or an array of names.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.File
{
    using SellaVan.Common.Menu;

    public interface IOpenDocumentCommand : IStatefulCommand
	{
		void Execute();

		void Execute(string fileName);

		void Execute(string[] fileNames);
	}
}
