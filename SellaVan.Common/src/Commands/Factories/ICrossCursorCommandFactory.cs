/*
 * Exposes the cross cursor's move and set-location commands as read-only properties.
 */
using SellaVan.Common.Commands.Interfaces.CrossCursor;

namespace SellaVan.Common.Commands.Factories
{
    public interface ICrossCursorCommandFactory : ICommandFactory
    {
        ICrossCursorMoveCommand Move { get; }

        ICrossCursorSetLocationCommand SetLocation { get; }
    }
}
