/*
 * Reports false on every check, whatever the document state. Its only trigger is application
 * initialization, so it is not re-evaluated afterwards.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class IsInternalBuildValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			return false;
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().ApplicationInitialized() }; }
		}
	}
}
