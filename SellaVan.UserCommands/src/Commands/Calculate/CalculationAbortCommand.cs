/*
 * Stops a running calculation of the active document only after the user confirms the given text
 * in an OK/Cancel dialog, running the abort action directly instead of through history.
 */
namespace SellaVan.UserCommands.Commands.Calculate {
	using SellaVan.Common.Application;
	using SellaVan.Common.Commands.Interfaces.Calculate;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Canvas;

	internal class CalculationAbortCommand : ICalculationAbortCommand {
		public void Execute(string dialogText) {
			var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
			// No dialog appears when no calculation is running.
			if (!canvas.Document.Calculation.IsCalculationInProgress) {
				return;
			}

			var result = Program.Instance.UI.Dialogs.ShowOkCancelDialog(dialogText, Program.Instance.Environment.ApplicationName);
			if (result == DialogButtons.Ok) {
				new CalculationAbortAction(canvas).Do();
			}
		}
	}
}
