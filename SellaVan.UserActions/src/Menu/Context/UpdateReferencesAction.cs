/*
 * Opens the references dialog for the reference region held since construction; Do builds a new
 * view model for that region and passes it straight to the dialog.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	internal class UpdateReferencesAction : IUpdateReferencesAction
	{
		private readonly IReferenceRegion referenceRegion;

		public UpdateReferencesAction(IReferenceRegion referenceRegion)
		{
			this.referenceRegion = referenceRegion;
		}

		public void Do()
		{
			var mdl = FactoryLibrary.Factory<IViewModelFactory>().GetReferences(referenceRegion);
			Program.Instance.UI.Dialogs.ShowReferencesView(mdl);
		}
	}
}
