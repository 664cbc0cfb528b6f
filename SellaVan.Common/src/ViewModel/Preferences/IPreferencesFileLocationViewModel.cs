/*
 * Preferences tab for default library and worksheet folders, editable as strings, with an OK
 * command and one folder-opening command per location.
 */
using System.Windows.Input;

namespace SellaVan.Common.ViewModel.Preferences
{
    public interface IPreferencesFileLocationViewModel
    {
        string DefaultLibraryLocation { get; set; }

        string DefaultWorksheetLocation { get; set; }

        #region Commands

        ICommand OkCommand { get; }

        ICommand OpenLibraryFolderCommand { get; }

        ICommand OpenWorksheetFolderCommand { get; }

        #endregion
    }
}
