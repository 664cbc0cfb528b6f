/*
 * Exposes copy, cut and paste commands as read-only properties.
 */
using SellaVan.Common.Commands.Interfaces.Clipboard;

namespace SellaVan.Common.Commands.Factories
{
    public interface IClipboardCommandFactory : ICommandFactory
    {
        ICopyCommand Copy { get; }

        ICutCommand Cut { get; }

        IPasteCommand Paste { get; }
    }
}
