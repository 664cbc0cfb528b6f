/*
 * Supplies move and resize commands. Each property read builds a new instance, so repeated reads
 * return different objects.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.MoveAndResize;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.MoveAndResize
{
    [FactoryAttribute(typeof(IMoveAndResizeCommandFactory))]
    internal class MoveAndResizeCommandFactory : IMoveAndResizeCommandFactory
    {
        
        public IMoveCommand Move
        {
            get { return new MoveCommand(); }
        }

        public IResizeCommand Resize
        {
            get { return new ResizeCommand(); }
        }

    }
}
