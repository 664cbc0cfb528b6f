/*
 * Exposes block commands as read-only properties: lock, unlock, insert, set properties and toggle,
 * each with its own interface type.
 */
using SellaVan.Common.Commands.Interfaces.Block;

namespace SellaVan.Common.Commands.Factories
{
    public interface IBlockCommandFactory : ICommandFactory
    {
        IBlockLockCommand Lock { get; }

        IBlockUnlockCommand Unlock { get; }

        IInsertBlockCommand Insert { get; }

        ISetBlockPropertiesCommand SetProperties { get; }

        IBlockToggleCommand Toggle { get; }
    }
}
