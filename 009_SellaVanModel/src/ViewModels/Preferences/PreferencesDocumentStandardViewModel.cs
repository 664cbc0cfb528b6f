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

			OkCommand = new RelayCommand(() => {
				var group = DocumentStandardViewModel.SelectedTranslationGroup;
				Program.Instance.Settings.ActivateStandardAfterChanging = DocumentStandardViewModel.ActivateStandardAfterChanging;
				FactoryLibrary.Factory<IDocumentStandardCommandFactory>().ChangeDocumentStandard()
					.Execute(DocumentStandardViewModel.Standard, group == null ? null : group.GroupName);
			});
		}
	}
}
