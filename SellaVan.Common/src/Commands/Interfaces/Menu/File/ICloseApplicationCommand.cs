/*
 * Declares the close-application command as an empty stateful command.
 */
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Menu.File
{
    public interface ICloseApplicationCommand : IStatefulCommand
    {
    }
}
