/*
 * Contract that inserts a drawing with a name, a unit type, a viewport rectangle and grid
 * visibility.
 */
using System.Windows;

namespace SellaVan.Common.Commands.Interfaces.Drawing
{
    using SellaVan.Common.Drawing;

    public interface IDrawingInsertCommand : ICommand
    {
        void Execute(string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible);
    }
}
