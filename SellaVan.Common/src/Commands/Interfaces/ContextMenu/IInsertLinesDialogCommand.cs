/*
 * Stateful contract for the insert-lines dialog, executed without any arguments.
 */
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    public interface IInsertLinesDialogCommand : IStatefulCommand
    {
        void Execute();
    }
}
