/*
 * Declares ICommand as an empty interface with no base interface.
 */
namespace SellaVan.Common.Commands.Interfaces
{
    public interface ICommand
    {
    }
}
