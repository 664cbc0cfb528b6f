/*
 * Stateful contract that marks the end of drawing, executed without arguments.
 */
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Drawing
{
    public interface IDrawingEndCommand : IStatefulCommand
    {
        void Execute();
    }
}
