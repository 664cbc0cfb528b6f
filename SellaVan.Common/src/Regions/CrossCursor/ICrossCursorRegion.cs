using System;

namespace SellaVan.Common.Regions.CrossCursor
{
    /// <summary>
    /// Represents the cross cursor region.
    /// </summary>
    public interface ICrossCursorRegion : IRegion, IRegionModel
    {
        /// <summary>
        /// Specifies how far the cross cursor core is from the its region top-left corner.
        /// </summary>
        double Offset { get; }

        /// <summary>
        /// Specifies the size of the cross cursor.
        /// </summary>
        double Size { get; }

        /// <summary>
        /// The event handler called when the cross cursor changes its position.
        /// </summary>
        event EventHandler LocationChanged;
    }
}
