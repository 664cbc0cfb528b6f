using System.Collections.Generic;

namespace SellaVan.Common.Regions.MathControl
{
    /// <summary>
    /// Provides listbox interface for the regions able to perform as a listbox.
    /// Format is:
    /// # ListBox <value>  <Name1:Value1>;<Name2:Value2> ?
    /// </summary>
    public interface IListBoxRegion : IMathControlRegion, IRegion, IRegionModel, ITranslatable
    {
        /// <summary>
        /// Provides access to the listbox items.
        /// </summary>
        List<NameValue> Items { get; set; }

        /// <summary>
        /// Specifies the number of visible line in the listbox.
        /// </summary>
        int RowsVisible { get; set; }

        /// <summary>
        /// Index of the selected item in the list.
        /// </summary>
        int SelectedIndex { get; set; }

        void SaveTranslation();
    }
}
