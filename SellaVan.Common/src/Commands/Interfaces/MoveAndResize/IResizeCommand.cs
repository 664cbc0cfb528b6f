/*
 * Contract that resizes by a WPF Vector delta, taking nothing else.
 */
using System.Windows;

namespace SellaVan.Common.Commands.Interfaces.MoveAndResize
{
    public interface IResizeCommand : ICommand
    {
        void Execute(Vector delta);
    }
}
