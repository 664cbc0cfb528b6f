/*
 * Aggregates the five preference tab view models behind one dialog; each tab has its own
 * OkCommand, while only this top level declares OkCommandExecuted.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel.Preferences
{
    /// <summary>
    /// One member per tab property below, in declared order, so with default numbering General is 0
    /// and DocumentStandard is 4.
    /// </summary>
    public enum PreferenceViewTabs 
    {
        General,
        FileLocation,
        Colors,
        Saving,
        DocumentStandard
    }

    public interface IPreferencesViewModel
    {
        IPreferencesGeneralViewModel General { get; }

        IPreferencesFileLocationViewModel FileLocation { get; }

        IPreferencesColoringViewModel Coloring { get; }

        IPreferencesSaveViewModel Saving { get; }

        IPreferencesDocumentStandardViewModel DocumentStandard { get; }

        int InitialTabIndex { get; }

        #region Commands

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;

        #endregion
    }
}
