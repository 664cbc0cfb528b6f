/*
 * Holds editable copies of the default library and worksheet folder paths, read from the program
 * settings at construction. Each open-folder command gets a folder browser view model from the
 * view model factory and seeds it with the current path. It also gives the browser an OkAction
 * that copies the chosen path into the matching property, which raises a change notification. Only
 * the OK command writes both paths to settings and saves, so a folder picked in a browser is not
 * persisted before then.
 */
using System.Windows.Input;

using SellaVan.Common.ViewModel;
using SellaVan.Common.ViewModel.Preferences;
using SellaVan.Common.Utils;

namespace SellaVan.Model.ViewModels.Preferences {
	internal class PreferencesFileLocationViewModel : ObservableObject, IPreferencesFileLocationViewModel {
		private string defaultLibraryLocation;
		private string defaultWorksheetLocation;

		public string DefaultLibraryLocation {
			get { return defaultLibraryLocation; }
			set {
				// An unchanged value raises no PropertyChanged event, for example when the browser
				// returns the path it was seeded with.
				if (defaultLibraryLocation != value) {
					defaultLibraryLocation = value;
					RaisePropertyChanged("DefaultLibraryLocation");
				}
			}
		}

		public string DefaultWorksheetLocation {
			get { return defaultWorksheetLocation; }
			set {
				if (defaultWorksheetLocation != value) {
					defaultWorksheetLocation = value;
					RaisePropertyChanged("DefaultWorksheetLocation");
				}
			}
		}

		public ICommand OkCommand { get; private set; }
		public ICommand OpenLibraryFolderCommand { get; private set; }
		public ICommand OpenWorksheetFolderCommand { get; private set; }

		public PreferencesFileLocationViewModel() {
			DefaultLibraryLocation = Program.Instance.Settings.DefaultLibraryLocation;
			DefaultWorksheetLocation = Program.Instance.Settings.DefaultWorksheetLocation;

			OkCommand = new RelayCommand(() => {
				Program.Instance.Settings.DefaultLibraryLocation = DefaultLibraryLocation;
				Program.Instance.Settings.DefaultWorksheetLocation = DefaultWorksheetLocation;
				// Save is called only after both paths have been assigned, so they are persisted
				// together.
				Program.Instance.Settings.Save();
			});
			OpenLibraryFolderCommand = new RelayCommand(() => {
				IFolderBrowserViewModel folderBrowserViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetFolderBrowser();
				folderBrowserViewModel.SelectedPath = DefaultLibraryLocation;
				// The lambda captures this browser instance and reads its SelectedPath when OK is
				// chosen, so a cancelled dialog leaves the property untouched.
				folderBrowserViewModel.OkAction = () => { DefaultLibraryLocation = folderBrowserViewModel.SelectedPath; };
				Program.Instance.UI.Dialogs.ShowFolderBrowserDialog(folderBrowserViewModel);
			});
			OpenWorksheetFolderCommand = new RelayCommand(() => {
				IFolderBrowserViewModel folderBrowserViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetFolderBrowser();
				folderBrowserViewModel.SelectedPath = DefaultWorksheetLocation;
				folderBrowserViewModel.OkAction = () => { DefaultWorksheetLocation = folderBrowserViewModel.SelectedPath; };
				Program.Instance.UI.Dialogs.ShowFolderBrowserDialog(folderBrowserViewModel);
			});
		}
	}
}
