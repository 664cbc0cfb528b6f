/*
 * Decides whether a delete-lines command is available, and is rechecked whenever the selection or
 * a region's location changes.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class DeleteLinesValidator: ICommandStatusValidator {

		/// <summary>
		/// Both conditions must hold: the active canvas region is a cross-cursor region, and the
		/// active document's line manager reports at least one line it can delete.
		/// </summary>
		public bool ValidateStatus() {
			return (Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion is ICrossCursorRegion) && 
				(Program.Instance.Documents.ActiveDocument.Managers.Lines.GetMaxLinesToDelete() > 0);
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged(), FactoryLibrary.Factory<ICommandTriggersFactory>().RegionLocationChanged() }; }
		}
	}
}
