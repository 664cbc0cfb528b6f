/*
 * Marks action factories as a kind of IFactory; it adds no members.
 */
using SellaVan.Common.Factories;

namespace SellaVan.Common.Actions.Factories
{
    public interface IActionFactory : IFactory
    {
    }
}
