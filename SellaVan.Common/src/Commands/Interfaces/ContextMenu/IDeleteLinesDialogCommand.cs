/*
 * Stateful contract for the delete-lines dialog, limited by a maximum line count.
 */
namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    using SellaVan.Common.Menu;

    public interface IDeleteLinesDialogCommand : IStatefulCommand
	{
		void Execute(int maxDeleteLines);
	}
}
