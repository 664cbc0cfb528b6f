/*
 * Serves as the base for commands that need an active cross cursor. It adds to RegionLockedCommand
 * an ActiveCrossCursor validator, registered only when a validators factory resolves.
 */
using SellaVan.Common.Utils;
using SellaVan.Common.Menu.Validators;

namespace SellaVan.UserCommands.Infrastructure
{
    internal abstract class ActiveCrossCursorCommand : RegionLockedCommand
    {
        protected ActiveCrossCursorCommand()
        {
            if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null)
            {
                TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().ActiveCrossCursor());
            }
        }
    }
}
