using SellaVan.Common.Regions;

namespace SellaVan.Common.Look
{
    /// <summary>
    /// Defines functionality for regions having a look.
    /// </summary>
    public interface IRegionLook
    {
        /// <summary>
        /// Gets the look of the region.
        /// </summary>
        ILook Look { get; } 
    }
}
