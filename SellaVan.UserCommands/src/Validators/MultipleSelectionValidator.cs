/*
 * True when the active canvas has two or more selected regions.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class MultipleSelectionValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			// Count() enumerates the selected regions on each call. Zero or one region gives
			// false, and the check reruns on every selection change.
			return Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).Selection.SelectionBoundsManager.Regions.Count() > 1;
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new [] {FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged()}; }
		}
	}
}
