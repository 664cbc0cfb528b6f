/*
 * Pastes into the active canvas through a paste meta-action, which itself reports whether the
 * paste belongs in the document history.
 */
namespace SellaVan.UserCommands.Commands.Clipboard {
	using SellaVan.Common.Commands.Interfaces.Clipboard;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Clipboard;
	using SellaVan.UserCommands.Infrastructure;

	internal class PasteCommand : RegionLockedCommand, IPasteCommand {
		public void Execute() {
			var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
			var action = new PasteMetaAction(canvas);
			// A paste that is not to be recorded runs directly and leaves the history unchanged.
			if (action.AddToHistory) {
				canvas.Document.History.Do(action);
			}
			else {
				action.Do();
			}
		}

		protected override void Execute(object parameter) {
			this.Execute();
		}
	}
}
