/*
 * Brings the active canvas's region to the front or sends it to the back.
 */
using SellaVan.Common.Commands.Interfaces.Region;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Region
{
    internal class OrderRegionCommand : RegionLockedCommand, IOrderRegionCommand
    {
        
        public void Execute(OrderRegionMode mode)
        {
            var activeCanvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            // Modes other than Front and Back do nothing.
            if (mode == OrderRegionMode.Front)
            {
                var action = new BringToFrontAction(activeCanvas);
                // Both actions run directly through Do, not through the document history.
                action.Do();
            }
            else if (mode == OrderRegionMode.Back)
            {
                var action = new SendToBackAction(activeCanvas);
                action.Do();
            }
        }
        
        protected override void Execute(object parameter)
        {
            // A null parameter does nothing. Any other value is unboxed to OrderRegionMode, and a
            // value of the wrong type throws.
            if (parameter == null) return;

            var mode = (OrderRegionMode) parameter;
            Execute(mode);
        }

    }
}
