/*
 * Contract that creates four controls: a labelled check box, a text box with a length and a
 * variable-assignment flag, a list box of name-value items with visible rows, and a radio group of
 * items.
 */
namespace SellaVan.Common.Commands.Interfaces.MathControl
{
    using System.Collections.Generic;
    using SellaVan.Common.Regions.MathControl;

    public interface IMathControlCommand : ICommand
	{
		void CreateCheckBox(string label);
		void CreateTextBox(int textLength, bool assignToVariable);
		void CreateListBox(IEnumerable<NameValue> items, int rowsVisible);
		void CreateRadioButtonGroup(IEnumerable<NameValue> items);
	}
}
