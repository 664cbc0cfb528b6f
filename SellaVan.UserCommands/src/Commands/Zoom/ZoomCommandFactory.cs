/*
 * Supplies zoom commands through IZoomCommandFactory, the interface named in its Factory
 * attribute.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Zoom;
using SellaVan.Common.Factories;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Zoom
{
    /// <summary>
    /// Zoom command factory
    /// </summary>
    [Factory(typeof(IZoomCommandFactory))]
    public class ZoomCommandFactory : IZoomCommandFactory
    {
        #region Public methods

        /// <summary>
        /// Gets a IZoomCommand instance
        /// </summary>
        public IZoomCommand Zoom
        {
            get
            {
                // Each read of Zoom builds a new ZoomCommand, so callers never share one instance.
                return new ZoomCommand();
            }
        }
        #endregion
    }
}
