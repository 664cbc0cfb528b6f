/*
 * Shows the text box properties dialog for the text box region given at construction, using a
 * fresh view model on each Do call.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	internal class UpdateTextBoxPropertiesAction : IUpdateTextBoxPropertiesAction
	{
		private readonly ITextBoxRegion textBoxRegion;

		public UpdateTextBoxPropertiesAction(ITextBoxRegion textBoxRegion)
		{
			this.textBoxRegion = textBoxRegion;
		}

		public void Do()
		{
			var mdl = FactoryLibrary.Factory<IViewModelFactory>().GetTextBox(textBoxRegion);
			// Set before the dialog opens, so the dialog appears with the assign-to-variable
			// option turned off.
			mdl.ShowAssignToVariable = false;
			Program.Instance.UI.Dialogs.ShowTextBoxView(mdl);
		}
	}
}
