/*
 * Switches the UI language to the culture name given at construction, after telling the user about
 * the change.
 */
using System;
using SellaVan.Common.Actions.Interfaces.Menu.View;
using SellaVan.Common.Application;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.Menu.View
{
    internal class SelectLanguageAction : ISelectLanguageAction
	{
		private readonly string cultureName;

		public SelectLanguageAction(string cultureName)
		{
			this.cultureName = cultureName;
		}

		public void Do()
		{
			// The notice is shown before SelectLanguage runs, so its text is read from resources
			// while the previous language is still selected.
			Program.Instance.UI.Dialogs.ShowOkDialog(Common.Utils.Properties.Resources.LanguageChangedMessage, Program.Instance.Environment.ApplicationName, DialogIcons.Information);
			Program.Instance.Languages.SelectLanguage(cultureName);
		}
    }
}
