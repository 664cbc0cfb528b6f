/*
 * Stateful contract that undoes the last change in the document passed to Execute.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.Edit
{
    using SellaVan.Common.Commands.Interfaces.Region;
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;

    public interface IUndoCommand : IStatefulCommand
	{
		void Execute(IDocumentEntity document);
	}
}
