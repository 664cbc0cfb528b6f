/*
 * Saving preferences: an autosave switch and an int interval, with a tab-level OK command.
 */
using System.Windows.Input;

namespace SellaVan.Common.ViewModel.Preferences
{
    public interface IPreferencesSaveViewModel
    {
        bool Autosave { get; set; }

        int AutosaveInterval { get; set; }

        #region Commands

        ICommand OkCommand { get; }

        #endregion
    }
}
