/*
 * Marks command factories as a kind of IFactory; it adds no members.
 */
using SellaVan.Common.Factories;

namespace SellaVan.Common.Commands.Factories
{
    public interface ICommandFactory : IFactory
    {
    }
}
