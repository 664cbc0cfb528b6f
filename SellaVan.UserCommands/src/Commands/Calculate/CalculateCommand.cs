/*
 * Starts calculation of either the active document or the document that owns a given region, by
 * running a raise-calculate action through that document's history.
 */
namespace SellaVan.UserCommands.Commands.Calculate {
	using SellaVan.Common.Commands.Interfaces.Calculate;
	using SellaVan.Common.Document;
	using SellaVan.Common.Regions;
	using SellaVan.Common.Regions.Document;
	using SellaVan.Common.Utils;
	using SellaVan.UserActions.Actions.Canvas;

	internal class CalculateCommand : ICalculateCommand {
		public void CalculateActiveDocument() {
			Calculate(Program.Instance.Documents.ActiveDocument);
		}

		public void Calculate(IRegion region) {
			// Climbs the parent chain to the first document region; a null region, or a chain with
			// none, ends at null and nothing is calculated.
			while (!(region is IDocumentRegion) && region != null) {
				region = region.Parent;
			}

			if (region != null && ((IDocumentRegion)region).Document != null) {
				Calculate(((IDocumentRegion)region).Document);
			}
		}

		/// <summary>
		/// A null document is ignored, so having no active document does nothing.
		/// </summary>
		private static void Calculate(IDocumentEntity documentEntity) {
			if (documentEntity != null) {
				documentEntity.History.Do(new RaiseCalculateAction(documentEntity.Calculation));
			}
		}
	}
}
