/*
 * Copies from the active canvas: an unlocked text region, or a math control whose text box has
 * selected text, copies its own selection, while locked regions and everything else go to the
 * document's application clipboard.
 */
namespace SellaVan.UserCommands.Commands.Clipboard {
	using SellaVan.Common.Commands.Factories;
	using SellaVan.Common.Commands.Interfaces.Clipboard;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Regions.MathControl;
	using SellaVan.Common.Regions.MathText;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class CopyCommand : RegionLockedCommand, ICopyCommand {

		/// <summary>
		/// Adds the cut/copy validator after the base's active-document and lock validators; when
		/// no validator factory is registered, none is added.
		/// </summary>
		public CopyCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().ClipboardCutCopy());
			}
		}

		public void Execute() {
			var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
			if (!canvas.RegionManager.IsLocked(canvas.ActiveRegion)) {

				if (canvas.ActiveRegion is ITextRegion) {
					(canvas.ActiveRegion as ITextRegion).CopySelection();
					return;
				}

				if (canvas.ActiveRegion is IMathControlContainerRegion) {
					var mathControlInputRegion = ((canvas.ActiveRegion as IMathControlContainerRegion).InnerControl as ITextBoxRegion);
					// When the inner control is not a text box (the cast yields null) or has no
					// text selected, the copy falls through to the application clipboard.
					if (mathControlInputRegion is ITextBoxRegion && mathControlInputRegion.IsTextSelected) {
						mathControlInputRegion.CopySelection();
						return;
					}
				}
			}

			canvas.Document.ApplicationClipboard.Set(canvas);
		}

		protected override void Execute(object parameter) {
			this.Execute();
		}
	}
}
