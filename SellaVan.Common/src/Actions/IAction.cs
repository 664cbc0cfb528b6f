/*
 * An action runs once through Do; an undoable one adds Undo and Redo so it can be reversed and
 * repeated.
 */
namespace SellaVan.Common.Actions {
	public interface IAction {
		void Do();
	}

	public interface IUndoableAction : IAction {
		void Undo();
		void Redo();
	}
}
