/*
 * Sets the active document's canvas zoom from a percentage and saves that percentage as the
 * default zoom. The object overload unboxes its parameter and forwards it to the int overload.
 */
using SellaVan.Common.Commands.Interfaces.Zoom;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Zoom
{
    /// <summary>
    /// Zoom command for changing canvas' zoom factor
    /// </summary>
    internal class ZoomCommand : Command, IZoomCommand
    {
        #region Public methods

        /// <summary>
        /// Changes canvas' zoom factor
        /// </summary>
        /// <param name="zoom">The new zoom in percent</param>
        public void Execute(int zoom)
        {
            var document = Program.Instance.Documents.ActiveDocument;
            // Turns the percentage into a factor: 150 gives 1.5. Dividing by 100.0 keeps the
            // fraction that integer division would drop.
            var zoomFactor = zoom / 100.0;
            // Nothing is written or saved when the canvas already has this factor.
            if (Program.Instance.UI.Documents.GetCanvas(document).ZoomFactor != zoomFactor)
            {
                Program.Instance.UI.Documents.GetCanvas(document).ZoomFactor = zoomFactor;
                Program.Instance.Settings.DefaultZoom = zoom;
                Program.Instance.Settings.Save();
            }
        }

        #endregion

        #region Protected methods

        protected override void Execute(object parameter)
        {
            Execute((int)parameter);
        }

        #endregion
    }
}
