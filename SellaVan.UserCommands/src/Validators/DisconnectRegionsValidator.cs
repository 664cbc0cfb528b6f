/*
 * Enables a disconnect command only when more than one region is selected on the active document's
 * canvas and the linked-regions manager finds at least one group among them. It is rechecked on
 * selection, lock and linked-region changes.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class DisconnectRegionsValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			var doc = Program.Instance.Documents.ActiveDocument;
			var selectedRegions = Program.Instance.UI.Documents.GetCanvas(doc).Selection.SelectionBoundsManager.Regions;
			// With zero or one selected region, the result is false before the linked-regions
			// manager is asked.
			if (selectedRegions.Count() <= 1)
				return false;
		
			// For example, three selected regions that share no linked group give false.
			var groups = doc.Managers.LinkedRegions.GetGroups(selectedRegions);
			if (groups.Count() > 0)
				return true;
		
			return false;
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged(), FactoryLibrary.Factory<ICommandTriggersFactory>().LockedChanged(), FactoryLibrary.Factory<ICommandTriggersFactory>().LinkedRegionsChanged() };}
		}
	}
}
