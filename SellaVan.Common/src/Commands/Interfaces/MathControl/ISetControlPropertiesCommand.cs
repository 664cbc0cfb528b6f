/*
 * Counterpart of the control creation contract: each method takes an existing region and the
 * settings used at creation. The text box takes textWidth here where creation takes textLength.
 */
namespace SellaVan.Common.Commands.Interfaces.MathControl
{
    using System.Collections.Generic;
    using SellaVan.Common.Regions.MathControl;

    public interface ISetControlPropertiesCommand : ICommand
	{
		void SetCheckBoxProperties(ICheckBoxRegion region, string label);

		void SetTextBoxProperties(ITextBoxRegion region, int textWidth, bool assignToVariable);

		void SetListBoxProperties(IListBoxRegion region, IEnumerable<NameValue> items, int rowsVisible);

		void SetRadioButtonGroup(IRadioButtonGroupRegion region, IEnumerable<NameValue> items);
	}
}
