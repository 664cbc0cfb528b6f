/*
 * Keeps undo and redo history for one document as two stacks of undoable actions. Doing an action
 * pushes it on the do stack and clears the redo stack. Undo moves actions from the do stack to the
 * redo stack, and Redo moves them back. A failure while doing, undoing or redoing wipes both
 * stacks and rethrows, and each of these calls then tells the document its history changed.
 */
namespace SellaVan.Model.Document
{
	using System;
	using System.Collections.Generic;
	using SellaVan.Common.Actions;
	using SellaVan.Common.Application;
	using SellaVan.Common.Document;

	internal class HistoryManager : IHistoryManager
	{
		#region Fields

		private readonly Stack<IUndoableAction> doActions = new Stack<IUndoableAction>();
		private readonly Stack<IUndoableAction> redoActions = new Stack<IUndoableAction>();
		private readonly IDocumentEntity documentEntity;

		#endregion

		public HistoryManager(IDocumentEntity documentEntity)
		{
			this.documentEntity = documentEntity;
		}

		/// <summary>
		/// Holds the top of the do stack when SetIsSavedState last ran, or null if the stack was
		/// empty then. Edited compares the current top against it by reference.
		/// </summary>
		private IUndoableAction lastSavedAction;

		#region IHistoryManager Members

		public bool HasUndo
		{
			get { return this.doActions.Count > 0; }
		}

		public bool HasRedo
		{
			get { return this.redoActions.Count > 0; }
		}

		public void Do(IAction action)
		{
			if (action is IUndoableAction)
			{
				DoUndoableAction((IUndoableAction)action);
			}
			else
			{
				// If action is not undoable, 
				// then it is outside the history manager.
				// No state changes will be reported.
				action.Do();
			}
		}

		private void DoUndoableAction(IUndoableAction action)
		{
			try
			{
				action.Do();

				this.doActions.Push(action);
				this.redoActions.Clear();
			}
			catch (Exception)
			{
				this.doActions.Clear();
				this.redoActions.Clear();
				throw;
			}
			finally
			{
				NotifyHistoryChanged();
			}
		}

		/// <summary>
		/// Undoes up to steps actions and stops early when the do stack empties. Zero or negative
		/// steps change nothing but still notify. For example, with three done actions Undo(5)
		/// undoes all three and returns.
		/// </summary>
		public void Undo(int steps)
		{
			try
			{
				for (int i = 0; i < steps; i++)
				{
					if (this.doActions.Count == 0)
					{
						// Nothing to undo.
						return;
					}
					IUndoableAction doneAction = this.doActions.Pop();

					try
					{
						doneAction.Undo();
						this.redoActions.Push(doneAction);
					}
					catch
					{
						this.doActions.Clear();
						this.redoActions.Clear();
						throw;
					}
				}
			}
			finally
			{
				NotifyHistoryChanged();
			}
		}

		public void Redo(int steps)
		{
			try
			{
				for (int i = 0; i < steps; i++)
				{
					if (this.redoActions.Count == 0)
					{
						// Nothing to redo.
						return;
					}
					IUndoableAction undoneAction = this.redoActions.Pop();
					try
					{
						undoneAction.Redo();
						this.doActions.Push(undoneAction);
					}
					catch
					{
						this.doActions.Clear();
						this.redoActions.Clear();
						throw;
					}
				}
			}
			finally
			{
				NotifyHistoryChanged();
			}
		}

		public void SetIsSavedState()
		{
			this.lastSavedAction = this.doActions.Count > 0 ? this.doActions.Peek() : null;
			NotifyHistoryChanged();
		}

		public bool Edited
		{
			get
			{
				IUndoableAction currentAction = this.doActions.Count > 0 ? this.doActions.Peek() : null;
				// Example: save after two actions, then undo one. The top is now the first action,
				// not the saved one, so Edited is true, and a redo makes it false again. After a
				// failure clears the stacks the top is null, so Edited is true unless the save was
				// made with an empty stack.
				return (!ReferenceEquals(currentAction, this.lastSavedAction));
			}
		}

		#endregion

		private void NotifyHistoryChanged()
		{
			documentEntity.RaiseHistoryChanged();
		}
	}
}
