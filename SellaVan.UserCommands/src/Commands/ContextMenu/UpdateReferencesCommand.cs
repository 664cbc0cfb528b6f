/*
 * Updates a reference region through the context-menu action factory; as a plain command it finds
 * the reference from the active canvas region.
 */
namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Actions.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Regions.Reference;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class UpdateReferencesCommand : ActiveDocumentCommand, IUpdateReferencesCommand {
		public UpdateReferencesCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				// The parent-region-locked validator is added after the active-document validator
				// from the base.
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().ParentRegionLocked());
			}
		}

		public void Execute(IReferenceRegion referenceRegion) {
			FactoryLibrary.Factory<IContextMenuActionFactory>().UpdateReferences(referenceRegion).Do();
		}

		protected override void Execute(object parameter) {
			// The active region's parent is tried first, then the active region itself, so a child
			// of a reference still finds it; when neither matches, nothing is updated.
			var region = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion.Parent as IReferenceRegion ?? Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion as IReferenceRegion;
			if (region != null) {
				this.Execute(region);
			}
		}
	}
}
