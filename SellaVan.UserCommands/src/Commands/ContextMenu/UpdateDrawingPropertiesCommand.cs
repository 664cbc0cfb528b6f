/*
 * Runs the drawing properties update for a drawing region, which is passed in or taken from the
 * active canvas's active region. The untyped Execute ignores its parameter and does nothing when
 * that region is not a drawing.
 */
namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Actions.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Regions.Drawing;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class UpdateDrawingPropertiesCommand : RegionLockedCommand, IUpdateDrawingPropertiesCommand {
		public void Execute(IDrawingRegion region) {
			FactoryLibrary.Factory<IContextMenuActionFactory>().UpdateDrawingProperties(region).Do();
		}

		protected override void Execute(object parameter) {
			var activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
			var region = activeRegion as IDrawingRegion;
			if (region != null) {
				this.Execute(region);
			}
		}
	}
}
