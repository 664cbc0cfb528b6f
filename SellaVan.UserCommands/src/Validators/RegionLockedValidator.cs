/*
 * True unless the active canvas region exists and is locked. It is rechecked on selection and lock
 * changes.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class RegionLockedValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			var activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
			// The null test comes first so IsLocked is never read on a missing region. No active
			// region gives true.
			return (activeRegion == null) || (!activeRegion.IsLocked);
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged(), FactoryLibrary.Factory<ICommandTriggersFactory>().LockedChanged() }; }
		}
	}
}
