/*
 * Stateful contract that marks the start of drawing, executed without arguments.
 */
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Drawing
{
    public interface IDrawingBeginCommand : IStatefulCommand
    {
        void Execute();
    }
}
