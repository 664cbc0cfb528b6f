/*
 * Creates interactive math controls (check box, text box, list box, radio button group) on the
 * active canvas. Each public Create method makes the control region and a matching set-properties
 * action, and then calls CreateMathControl. That method wraps the control with a new math
 * expression region in a container region, copies the canvas look and default style onto the
 * container, and runs a CreateMathControlMetaAction through the document history. The
 * set-properties action is not run here. It goes into the meta action along with the container.
 */
using SellaVan.Common.Utils;
using SellaVan.Common.Factories;
using SellaVan.Common.Commands.Interfaces.MathControl;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathControl;
using System.Collections.Generic;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Look;

namespace SellaVan.UserCommands.Commands.MathControl
{
    internal class MathControlCommand : IMathControlCommand
    {
        /// <summary>
        /// Fixed in the constructor, so an instance stays bound to the document that was active
        /// when it was created, even if another document becomes active later.
        /// </summary>
        private ICanvasSurface Canvas { get; set; }

        public MathControlCommand()
        {
            Canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
        }

        public void CreateCheckBox(string label)
        {
            // Control regions are created with the document's DocumentTranslation, so the region
            // is built for the canvas captured at construction.
            ICheckBoxRegion controlRegion = FactoryLibrary.Factory<IRegionFactory>().CheckBoxRegion(Canvas.Document.DocumentTranslation);
            // Only constructed here. CreateMathControl passes it to the meta action instead of
            // running it.
            SetCheckBoxPropertiesAction action = new SetCheckBoxPropertiesAction(controlRegion, label);

            CreateMathControl(controlRegion, action);
        }

        public void CreateTextBox(int textLength, bool assignToVariable)
        {
            ITextBoxRegion controlRegion = FactoryLibrary.Factory<IRegionFactory>().TextBoxRegion(Canvas.Document.DocumentTranslation);
            // Takes the text length and the assign-to-variable flag. The label-less variants
            // follow the same region-then-action pattern.
            SetTextBoxPropertiesAction action = new SetTextBoxPropertiesAction(controlRegion, textLength, assignToVariable);

            CreateMathControl(controlRegion, action);
        }

        public void CreateListBox(IEnumerable<NameValue> items, int rowsVisible)
        {
            IListBoxRegion controlRegion = FactoryLibrary.Factory<IRegionFactory>().ListBoxRegion(Canvas.Document.DocumentTranslation);
            SetListBoxPropertiesAction action = new SetListBoxPropertiesAction(controlRegion, items, rowsVisible);

            CreateMathControl(controlRegion, action);
        }

        public void CreateRadioButtonGroup(IEnumerable<NameValue> items)
        {
            IRadioButtonGroupRegion controlRegion = FactoryLibrary.Factory<IRegionFactory>().RadioButtonGroupRegion(Canvas.Document.DocumentTranslation);
            SetRadioButtonGroupPropertiesAction action = new SetRadioButtonGroupPropertiesAction(controlRegion, items);

            CreateMathControl(controlRegion, action);
        }

        /// <summary>
        /// Shared by all four Create methods. The container owns both the new math expression
        /// region and the control region.
        /// </summary>
        private void CreateMathControl(IMathControlRegion controlRegion, ISetControlProperties controlProperties)
        {
            IMathExpressionRegion mathRegion = FactoryLibrary.Factory<IRegionFactory>().MathExpressionRegion();

            IMathControlContainerRegion containerRegion = FactoryLibrary.Factory<IRegionFactory>().ControlContainerRegion(mathRegion, controlRegion);

            // The look is copied from the canvas first, and then the default style is set, so the
            // style is applied to a container that already carries the canvas look.
            LookHelper.CopyLook(Canvas.Look, containerRegion.Look);

            Canvas.StyleManager.SetDefaultStyle(containerRegion);

            // The one step that changes the document. Everything before it only builds objects
            // that are not yet placed.
            Canvas.Document.History.Do(new CreateMathControlMetaAction(Canvas, containerRegion, controlProperties));
        }
    }
}
