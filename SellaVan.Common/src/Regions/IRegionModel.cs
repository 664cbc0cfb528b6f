using System;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions
{
    /// <summary>
    /// Defines the basic region structure.
    /// </summary>
    public interface IRegionModel
    {
        /// <summary>
        /// Identifier of the region used to represent it in frm document.
        /// </summary>
        string FullId { get; }

        /// <summary>
        /// Local identifier of the region.
        /// </summary>
        Guid LocalId { get; set; }

        /// <summary>
        /// Specifies whether the region is selected on the form view.
        /// </summary>
        bool IsSelected { get; set; }

        /// <summary>
        /// Specifies whether the region is locked.
        /// </summary>
        bool IsLocked { get; set; }

		/// <summary>
		/// Gets the parent container of the region.
		/// </summary>
		IStaticRegionContainer Parent { get; set; }
    }
}
