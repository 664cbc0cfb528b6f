namespace SellaVan.Common.Regions
{
    /// <summary>
    /// Identifies the regions, which can be modified.
    /// </summary>
    public interface IModifiableRegion
    {
        /// <summary>
        /// Specifies whether the region was modified, i.e. data, contained in it were changed.
        /// </summary>
        bool IsModified { get; }

        /// <summary>
        /// Resets the IsModified flag.
        /// </summary>
        void ResetModifiedFlag();
    }
}
