/*
 * Mirrors whether the active document's history has a step to undo. It is rechecked only when that
 * history changes.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class UndoValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			return Program.Instance.Documents.ActiveDocument.History.HasUndo;
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().HistoryChanged() };
			}
		}
	}
}
