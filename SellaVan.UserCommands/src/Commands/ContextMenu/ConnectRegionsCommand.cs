/*
 * Connects the regions currently selected on the active canvas by running a connect action, built
 * by the context-menu action factory from those regions and the active document, through that
 * document's history.
 */
namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Actions.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Regions;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;
	using System.Collections.Generic;
	using SellaVan.Common.Document;

	internal class ConnectRegionsCommand : RegionLockedCommand, IConnectRegionsCommand {
		public ConnectRegionsCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				// The connect-regions validator is added after the base's document and lock
				// validators, and only when a validator factory exists.
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().ConnectRegions());
			}
		}

		protected override void Execute(object parameter) {
			IDocumentEntity doc = Program.Instance.Documents.ActiveDocument;
			ICanvasSurface canvasSurface = Program.Instance.UI.Documents.GetCanvas(doc);
			IEnumerable<IRegion> regions = canvasSurface.Selection.SelectionBoundsManager.Regions;
			doc.History.Do(FactoryLibrary.Factory<IContextMenuActionFactory>().ConnectRegions(regions, doc));
		}
	}
}
