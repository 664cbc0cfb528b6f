/*
 * Extends the active-document base with validators for a locked parent region and a locked region,
 * so each subclass instance gets all three registered at construction when a validator factory
 * exists.
 */
namespace SellaVan.UserCommands.Infrastructure {
	using SellaVan.Common.Commands.Factories;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;

	internal abstract class RegionLockedCommand : ActiveDocumentCommand {
		protected RegionLockedCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().ParentRegionLocked());
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().RegionLocked());
			}
		}
	}
}
