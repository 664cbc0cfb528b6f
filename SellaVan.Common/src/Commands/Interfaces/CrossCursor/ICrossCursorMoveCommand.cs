/*
 * Contract that moves the cross cursor in a given ArrowKeys direction.
 */
using System.Windows.Input;

namespace SellaVan.Common.Commands.Interfaces.CrossCursor
{
    public interface ICrossCursorMoveCommand : ICommand
    {
        void Execute(ArrowKeys direction);
    }
}
