/*
 * Contract that starts a selection at a given WPF Point.
 */
using System.Windows;

namespace SellaVan.Common.Commands.Interfaces.Selection
{
    public interface IBeginSelectionCommand : ICommand
    {
        void Execute(Point point);
    }
}
