/*
 * Exposes move and resize commands as read-only properties.
 */
using SellaVan.Common.Commands.Interfaces.MoveAndResize;

namespace SellaVan.Common.Commands.Factories
{
    public interface IMoveAndResizeCommandFactory : ICommandFactory
    {
        IMoveCommand Move { get; }

        IResizeCommand Resize { get; }
    }
}
