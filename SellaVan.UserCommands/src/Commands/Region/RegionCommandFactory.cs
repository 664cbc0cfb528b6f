using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Region;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Region
{
    /// <summary>
    /// Factory for region commands.
    /// </summary>
    [Factory(typeof(IRegionCommandFactory))]
    internal class RegionCommandFactory: IRegionCommandFactory
    {
        /// <summary>
        /// Gets the command for ActivateRegion.
        /// </summary>
        public IActivateRegionCommand ActivateRegion
        {
            get { return new ActivateRegionCommand(); }
        }

        /// <summary>
        /// Gets the command for AlignRegions.
        /// </summary>
        public IAlignRegionsCommand AlignRegions
        {
            get { return new AlignRegionsCommand(); }
        }

        /// <summary>
        /// Gets the command for DeleteRegions.
        /// </summary>
        public IDeleteRegionsCommand DeleteRegions
        {
            get { return new DeleteRegionsCommand(); }
        }

        /// <summary>
        /// Gets the command for OrderRegion.
        /// </summary>
        public IOrderRegionCommand OrderRegion
        {
            get { return new OrderRegionCommand(); }
        }

        /// <summary>
        /// Gets the command for SelectAllRegions.
        /// </summary>
        public ISelectAllRegionsCommand SelectAllRegions
        {
            get { return new SelectAllRegionsCommand(); }
        }

        /// <summary>
        /// Gets the command for SeparateRegions.
        /// </summary>
        public ISeparateRegionsCommand SeparateRegions
        {
            get { return new SeparateRegionsCommand(); }
        }
    }
}
