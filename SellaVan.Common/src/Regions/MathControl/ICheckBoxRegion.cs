namespace SellaVan.Common.Regions.MathControl
{
    /// <summary>
    /// Defines the check box interface for the regions able to operate as checkboxes.
    /// Format is:
    /// # CheckBox <Label> <Value> ?
    /// </summary>
    public interface ICheckBoxRegion : IMathControlRegion, IRegion, IRegionModel, ITranslatable
    {
        /// <summary>
        /// Specifies the label for the checkbox.
        /// </summary>
        string Label { get; set; }
        
        /// <summary>
        /// Specifies whether the checkbox is checked.
        /// </summary>
        bool IsChecked { get; set; }

        void SaveTranslation();
    }
}
