/*
 * Exposes hyperlink commands to insert, remove and open a link as read-only properties.
 */
using SellaVan.Common.Commands.Interfaces.Hyperlink;

namespace SellaVan.Common.Commands.Factories
{
    public interface IHyperlinkCommandFactory : ICommandFactory
    {
        IInsertHyperlinkCommand InsertHyperlink { get; }

        IRemoveHyperlinkCommand RemoveHyperlink { get; }

        IOpenHyperlinkCommand OpenHyperlink { get; }
    }
}
