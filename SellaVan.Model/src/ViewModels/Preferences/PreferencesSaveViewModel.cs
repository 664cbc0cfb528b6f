/*
 * Preferences page for autosave. The constructor copies the on/off flag and the interval from the
 * save settings, and the two properties then change only this copy. OkCommand writes both values
 * back and saves the save settings.
 */
using System.Windows.Input;

using SellaVan.Common.ViewModel.Preferences;
using SellaVan.Common.Utils;

namespace SellaVan.Model.ViewModels.Preferences {
	internal class PreferencesSaveViewModel : ObservableObject, IPreferencesSaveViewModel {
		private bool autosave;
		private int autosaveInterval;

		public bool Autosave {
			get { return autosave; }
			set {
				if (autosave != value) {
					autosave = value;
					RaisePropertyChanged("Autosave");
				}
			}
		}

		public int AutosaveInterval {
			get { return autosaveInterval; }
			set {
				// Any integer is accepted here, zero and negative included, and it is saved as
				// given on OK.
				if (autosaveInterval != value) {
					autosaveInterval = value;
					RaisePropertyChanged("AutosaveInterval");
				}
			}
		}

		public ICommand OkCommand { get; private set; }

		public PreferencesSaveViewModel() {
			Autosave = Program.Instance.Settings.SaveSettings.Autosave;
			AutosaveInterval = Program.Instance.Settings.SaveSettings.AutosaveInterval;

			OkCommand = new RelayCommand(() => {
				Program.Instance.Settings.SaveSettings.Autosave = Autosave;
				Program.Instance.Settings.SaveSettings.AutosaveInterval = AutosaveInterval;
				Program.Instance.Settings.SaveSettings.Save();
			});
		}
	}
}
