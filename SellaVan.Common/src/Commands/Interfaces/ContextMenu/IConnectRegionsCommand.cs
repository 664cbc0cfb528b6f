/*
 * Declares empty stateful command interfaces for connecting and disconnecting regions.
 */
namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    using SellaVan.Common.Menu;

    public interface IConnectRegionsCommand : IStatefulCommand
    {
    }

    public interface IDisconnectRegionsCommand : IStatefulCommand
    {
    }
}
