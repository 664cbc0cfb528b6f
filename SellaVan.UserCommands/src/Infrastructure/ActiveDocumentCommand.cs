/*
 * Base for commands that need an active document: each new instance registers the active-document
 * validator with TriggerContainer, when a command validator factory is available.
 */
namespace SellaVan.UserCommands.Infrastructure {
	using SellaVan.Common.Document;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Regions.Block;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;

	internal abstract class ActiveDocumentCommand : Command {
		protected ActiveDocumentCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().ActiveDocument());
			}
		}
	}
}
