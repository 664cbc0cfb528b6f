/*
 * Changes the settings of math controls that already exist. Each method builds the property action
 * matching the control type and runs it through the history of the canvas captured at
 * construction. MathControlCommand builds these same action types but passes them inside a
 * creation meta action instead of running them alone.
 */
using SellaVan.Common.Commands.Interfaces.MathControl;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.MathControl;
using System.Collections.Generic;
using SellaVan.Common.Surface;

namespace SellaVan.UserCommands.Commands.MathControl
{
    internal class SetControlPropertiesCommand : ISetControlPropertiesCommand
    {
        /// <summary>
        /// Resolved once in the constructor, so later calls use this canvas even if the active
        /// document changes.
        /// </summary>
        private ICanvasSurface Canvas { get; set; }

        public SetControlPropertiesCommand()
        {
            Canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
        }

        public void SetCheckBoxProperties(ICheckBoxRegion region, string label)
        {
            Canvas.Document.History.Do(new SetCheckBoxPropertiesAction(region, label));
        }

        public void SetTextBoxProperties(ITextBoxRegion region, int textWidth, bool assignToVariable)
        {
            // The integer goes into the same argument position that
            // MathControlCommand.CreateTextBox fills with its text length.
            Canvas.Document.History.Do(new SetTextBoxPropertiesAction(region, textWidth, assignToVariable));
        }

        public void SetListBoxProperties(IListBoxRegion region, IEnumerable<NameValue> items, int rowsVisible)
        {
            Canvas.Document.History.Do(new SetListBoxPropertiesAction(region, items, rowsVisible));
        }

        /// <summary>
        /// The radio button group takes only items, with no visible-rows count, unlike the list
        /// box.
        /// </summary>
        public void SetRadioButtonGroup(IRadioButtonGroupRegion region, IEnumerable<NameValue> items)
        {
            Canvas.Document.History.Do(new SetRadioButtonGroupPropertiesAction(region, items));
        }
    }
}
