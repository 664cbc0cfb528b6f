/*
 * A font change over a list of looks becomes an undoable action, while a selection update stays a
 * plain, non-undoable action.
 */
using System.Collections.Generic;
using SellaVan.Common.Factories;
using SellaVan.Common.Look;

namespace SellaVan.Common.Actions.Factories {
	public interface IChangeFontActionFactory : IActionFactory, IFactory {
		IUndoableAction ChangeFont(IChangeLook fontChange, IEnumerable<ILook> lookList);
		IAction UpdateSelection(ILookChanged lookChanged);
	}
}
