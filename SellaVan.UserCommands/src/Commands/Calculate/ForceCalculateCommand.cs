/*
 * Forces recalculation by running a force-calculate action through a document's history; the
 * target is the active document or the document owning a given region, and the command entry point
 * uses the active document.
 */
namespace SellaVan.UserCommands.Commands.Calculate {
	using SellaVan.Common.Commands.Interfaces.Calculate;
	using SellaVan.Common.Document;
	using SellaVan.Common.Regions;
	using SellaVan.Common.Regions.Document;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Canvas;
	using SellaVan.UserCommands.Infrastructure;

	internal class ForceCalculateCommand : ActiveDocumentCommand, IForceCalculateCommand {
		private void Calculate(IDocumentEntity documentEntity) {
			if (documentEntity != null) {
				documentEntity.History.Do(new ForceCalculateAction(documentEntity.Calculation));
			}
		}

		public void CalculateActiveSheet() {
			this.Calculate(Program.Instance.Documents.ActiveDocument);
		}

		public void Calculate(IRegion region) {
			// Walks up parents to the first document region; a null start or a chain with no
			// document region ends at null, and then nothing happens.
			while (!(region is IDocumentRegion) && region != null) {
				region = region.Parent;
			}

			if (region != null && ((IDocumentRegion)region).Document != null) {
				this.Calculate(((IDocumentRegion)region).Document);
			}
		}

		protected override void Execute(object parameter) {
			this.CalculateActiveSheet();
		}
	}
}
