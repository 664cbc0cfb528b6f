/*
 * General preferences: a get-only uint MaximumRecentFilesLimit beside the settable uint
 * MaximumRecentFiles, plus flags for printing reference file names and matrix display.
 */
using System.Windows.Input;

namespace SellaVan.Common.ViewModel.Preferences
{
    public interface IPreferencesGeneralViewModel
    {
        uint MaximumRecentFilesLimit { get; }

        uint MaximumRecentFiles { get; set; }

        bool PrintReferenceFileNames { get; set; }

        bool MatrixesLikeTables { get; set; }

        #region Commands

        ICommand OkCommand { get; }

        #endregion
    }
}
