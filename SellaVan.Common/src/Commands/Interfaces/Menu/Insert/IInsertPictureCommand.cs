/*
 * Stateful Insert-menu contract for a picture, executed without arguments.
 */
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Menu.Insert
{
    public interface IInsertPictureCommand : IStatefulCommand
    {
        void Execute();
    }
}
