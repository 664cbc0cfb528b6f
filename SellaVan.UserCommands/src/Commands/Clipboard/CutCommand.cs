/*
 * Cuts from the active canvas: an unlocked text region, or a math control whose text box has
 * selected text, cuts its own selection; otherwise the content is placed on the application
 * clipboard and, unless it is a math fragment, the selected regions are deleted through the region
 * command factory.
 */
namespace SellaVan.UserCommands.Commands.Clipboard {
	using SellaVan.Common.Commands.Factories;
	using SellaVan.Common.Commands.Interfaces.Clipboard;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Regions.MathControl;
	using SellaVan.Common.Regions.MathText;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Clipboard;
	using SellaVan.UserCommands.Infrastructure;

	internal class CutCommand : RegionLockedCommand, ICutCommand {
		/// <summary>
		/// Registers the cut/copy validator on top of the base's active-document and lock
		/// validators, only when a validator factory exists.
		/// </summary>
		public CutCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().ClipboardCutCopy());
			}
		}

		public void Execute() {
			var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
			// A locked active region skips both in-place cuts and goes straight to the application
			// clipboard path below.
			if (!canvas.RegionManager.IsLocked(canvas.ActiveRegion)) {
				// handle input region cut
				if (canvas.ActiveRegion is ITextRegion) {
					(canvas.ActiveRegion as ITextRegion).CutSelection();
					return;
				}

				if (canvas.ActiveRegion is IMathControlContainerRegion) {
					var mathControlInputRegion = ((canvas.ActiveRegion as IMathControlContainerRegion).InnerControl as ITextBoxRegion);
					// A null cast or a text box without selected text also falls through to the
					// application clipboard path.
					if (mathControlInputRegion is ITextBoxRegion && mathControlInputRegion.IsTextSelected) {
						mathControlInputRegion.CutSelection();
						return;
					}
				}
			}

			// handle other region types and our clipboard cut for the input region
			canvas.Document.ApplicationClipboard.Set(canvas);
			// A math fragment is only copied and stays in place; any other content is deleted
			// after copying, which turns the copy into a cut.
			if (!canvas.Document.ApplicationClipboard.IsMathFragment(canvas)) {
				FactoryLibrary.Factory<IRegionCommandFactory>().DeleteRegions.Execute();
			}
		}

		protected override void Execute(object parameter) {
			this.Execute();
		}
	}
}
