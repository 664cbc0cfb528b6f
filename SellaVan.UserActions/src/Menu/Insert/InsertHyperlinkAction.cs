/*
 * Opens the hyperlink dialog prefilled with a link and a relative flag, both fixed at
 * construction.
 */
using System;
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    internal class InsertHyperlinkAction : IInsertHyperlinkAction
    {
		/// <summary>
		/// Stored unchanged and passed, together with isRelative, to GetHyperlink on each Do call;
		/// neither value is checked here.
		/// </summary>
		private readonly Uri hyperlink;
		private readonly bool isRelative;

		public InsertHyperlinkAction(Uri hyperlink, bool isRelative)
		{
			this.hyperlink = hyperlink;
			this.isRelative = isRelative;
		}

		public void Do()
        {
            IHyperlinkViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetHyperlink(hyperlink, isRelative);
            Program.Instance.UI.Dialogs.ShowHyperlinkView(viewModel);
		}
    }
}
