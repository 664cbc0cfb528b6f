using System.Collections.Generic;

namespace SellaVan.Common.Regions.MathControl
{
    /// <summary>
    /// Represents a group of radio buttons.
    /// Format is:
    /// # RadioButtonGroup <value> <Name1:Value1>؛<Name2:Value2>؛ ?
    /// </summary>
    public interface IRadioButtonGroupRegion : IMathControlRegion, IRegion, IRegionModel, ITranslatable
    {
        /// <summary>
        /// Radio buttons values.
        /// </summary>
        List<NameValue> Items { get; set; }

        /// <summary>
        /// Index of the pressed radio button in the group.
        /// </summary>
        int SelectedIndex { get; set; }

        void SaveTranslation();
    }
}
