/*
 * Exposes drawing commands as read-only properties: begin, end, insert and set properties.
 */
using SellaVan.Common.Commands.Interfaces.Drawing;

namespace SellaVan.Common.Commands.Factories
{
    public interface IDrawingCommandFactory : ICommandFactory
    {
        IDrawingBeginCommand Begin { get; }

        IDrawingEndCommand End { get; }

        IDrawingInsertCommand Insert { get; }

        IDrawingSetPropertiesCommand SetProperties { get; }
    }
}
