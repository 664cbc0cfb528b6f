/*
 * Makes a region the active one on the active canvas, unless that region is already in the
 * selection.
 */
using SellaVan.Common.Commands.Interfaces.Region;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Region;
using System.Windows.Input;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Region
{
    internal class ActivateRegionCommand : IActivateRegionCommand
    {

        public void Execute(IRegion region)
        {
            Execute(region, null);
        }
        
        public void Execute(IRegion region, MouseButtonEventArgs args)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            // For a mouse click, the region actually under the pointer is found from the click
            // position relative to the root content.
            if (args != null)
            {
                var location = args.GetPosition(canvas.RootRegion.Content);
                IRegion clickedRegion = canvas.RootRegion.Manager.GetRegionAtLocation(location);

                // A block region is activated by a click only when the click lands on a block
                // region.
                if (region is IBlockRegion && !(clickedRegion is IBlockRegion))
                    return;
            }

            // Regions already in the selection are left alone. Activation runs directly, not
            // through the history.
            if (!canvas.Selection.SelectionBoundsManager.ContainsRegion(region))
            {
                new SetActiveRegionAction(canvas, region).Do();
            }
        }


    }
}
