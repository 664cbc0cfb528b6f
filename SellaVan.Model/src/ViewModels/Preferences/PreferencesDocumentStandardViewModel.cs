/*
 * Preferences page for the application's default standard, built on a DocumentStandardViewModel
 * opened on the active document and the standard stored in settings. OK first stores the
 * activate-after-change flag. It then either runs the change-document-standard command with the
 * chosen standard and group name or, when neither changed, only saves the settings.
 */
using System.Windows.Input;

using SellaVan.Common.Commands.Factories;
using SellaVan.Common.ViewModel;
using SellaVan.Common.ViewModel.Preferences;
using SellaVan.Common.Utils;
using SellaVan.Model.ViewModels.DocumentStandard;

namespace SellaVan.Model.ViewModels.Preferences {
	internal class PreferencesDocumentStandardViewModel : IPreferencesDocumentStandardViewModel {
		public IDocumentStandardViewModel DocumentStandardViewModel { get; private set; }

		public ICommand OkCommand { get; private set; }

		public PreferencesDocumentStandardViewModel() {
			DocumentStandardViewModel = new DocumentStandardViewModel(Program.Instance.Documents.ActiveDocument, Program.Instance.Settings.DocumentStandard);

			// The group selected at opening is kept, so OK can tell whether the user picked
			// another one.
			var initialGroup = DocumentStandardViewModel.SelectedTranslationGroup;

			OkCommand = new RelayCommand(() => {
				var standard = DocumentStandardViewModel.Standard;
				var group = DocumentStandardViewModel.SelectedTranslationGroup;
				Program.Instance.Settings.ActivateStandardAfterChanging = DocumentStandardViewModel.ActivateStandardAfterChanging;

				// Open documents take the standard only when it or its group was changed here.
				if (standard != Program.Instance.Settings.DocumentStandard || group != initialGroup) {
					FactoryLibrary.Factory<IDocumentStandardCommandFactory>().ChangeDocumentStandard()
						.Execute(standard, group == null ? null : group.GroupName);
				} else {
					Program.Instance.Settings.Save();
				}
			});
		}
	}
}
