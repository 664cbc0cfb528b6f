namespace SellaVan.Common.Regions.MathControl
{
    /// <summary>
    /// Defines the text box interface for the regions able to operate as textboxes.
    /// Format is:
    /// # TextBox <value> <TextWidth>?
    /// </summary>
    public interface ITextBoxRegion : IMathControlRegion, IRegion, IRegionModel, ITranslatable, IModifiableRegion
    {
        /// <summary>
        /// Specifies the width of the text box.
        /// </summary>  
        int TextWidth { get; set; }

        /// <summary>
        /// Specifies whether to assign the text box value to a variable.
        /// </summary>  
        bool AssignToVariable { get; set; }
        
        /// <summary>
        /// Specifies the text, displayed in the text box.
        /// </summary>  
        string Text { get; set; }

        /// <summary>
        /// Indicates whether any portion of text is currently selected in edit region.
        /// </summary>
        bool IsTextSelected { get; }

        void Paste(string value);
        void PasteSelection();
        void CopySelection();
        void CutSelection();

        void SelectAll();
    }
}
