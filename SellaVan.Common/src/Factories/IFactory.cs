/*
 * Declares IFactory, the empty base of the action and command factories.
 */
namespace SellaVan.Common.Factories
{
    public interface IFactory
    {
    }
}
