/*
 * Both commands attach the SubscriptSuperscript validator only when a validators factory is
 * registered. Both ignore their parameter and change the text region itself rather than going
 * through a history action. When the active region is not a text region, nothing happens.
 */
namespace SellaVan.UserCommands.Commands.MathText {
	using SellaVan.Common.Commands.Interfaces.MathText;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Regions.MathText;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	/// <summary>
	/// Toggles superscript on the selection of the active text region.
	/// </summary>
	internal class ChangeSuperscript : RegionLockedCommand, IChangeSuperscriptCommand {
		public ChangeSuperscript() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().SubscriptSuperscript());
			}
		}

		protected override void Execute(object parameter) {
			// Only the active region itself is checked; a parent or inner region is not searched.
			var textRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion as ITextRegion;
			if (textRegion != null) {
				textRegion.ToggleSelectionSuperscript();
			}
		}
	}

	/// <summary>
	/// Toggles subscript on the selection of the active text region.
	/// </summary>
	internal class ChangeSubscript : RegionLockedCommand, IChangeSubscriptCommand {
		public ChangeSubscript() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().SubscriptSuperscript());
			}
		}

		protected override void Execute(object parameter) {
			var textRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion as ITextRegion;
			if (textRegion != null) {
				textRegion.ToggleSelectionSubscript();
			}
		}
	}
}
