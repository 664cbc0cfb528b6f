/*
 * Copies three general settings into editable properties at construction. On OK it writes them
 * back, saves them, and trims the recent files list.
 */
using System.Windows.Input;

using SellaVan.Common.ViewModel;
using SellaVan.Common.ViewModel.Preferences;
using SellaVan.Common.Utils;

namespace SellaVan.Model.ViewModels.Preferences {
	internal class PreferencesGeneralViewModel : IPreferencesGeneralViewModel {
		public uint MaximumRecentFilesLimit {
			// Fixed at 9. MaximumRecentFiles is not checked against this limit here.
			get { return 9; }
		}

		public uint MaximumRecentFiles { get; set; }
		public bool PrintReferenceFileNames { get; set; }
		public bool MatrixesLikeTables { get; set; }

		public ICommand OkCommand { get; private set; }

		public PreferencesGeneralViewModel() {
			MaximumRecentFiles = Program.Instance.Settings.MaximumRecentFiles;
			PrintReferenceFileNames = Program.Instance.Settings.PrintReferenceFileNames;
			MatrixesLikeTables = Program.Instance.Settings.MatrixesLikeTables;

			OkCommand = new RelayCommand(() => {
				Program.Instance.Settings.MaximumRecentFiles = MaximumRecentFiles;
				Program.Instance.Settings.PrintReferenceFileNames = PrintReferenceFileNames;
				Program.Instance.Settings.MatrixesLikeTables = MatrixesLikeTables;
				Program.Instance.Settings.Save();
				// Trim runs after the new MaximumRecentFiles value has been stored and saved, so
				// any use it makes of that limit sees the updated value.
				Program.Instance.RecentFiles.Trim();
			});
		}
	}
}
