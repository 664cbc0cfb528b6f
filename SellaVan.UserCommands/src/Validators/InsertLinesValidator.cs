/*
 * Leaves the decision to insert lines entirely to the active document's line manager. It is
 * refreshed when the selection or a region's location changes.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class InsertLinesValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			return Program.Instance.Documents.ActiveDocument.Managers.Lines.CanInsertLines();
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged(), FactoryLibrary.Factory<ICommandTriggersFactory>().RegionLocationChanged() }; }
		}
	}
}
