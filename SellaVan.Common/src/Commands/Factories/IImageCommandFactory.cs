/*
 * Exposes the single image insertion command as a property.
 */
using SellaVan.Common.Commands.Interfaces.Image;

namespace SellaVan.Common.Commands.Factories
{
    public interface IImageCommandFactory : ICommandFactory
    {
        IInsertImageCommand Insert { get; }
    }
}
