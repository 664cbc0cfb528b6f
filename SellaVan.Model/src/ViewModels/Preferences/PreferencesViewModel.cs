/*
 * Groups five preference page view models, created fresh in the constructor, with the index of the
 * tab to show first. OkCommand runs each page's own OkCommand in a fixed order (general, file
 * location, coloring, saving, document standard), passing null, and only then raises
 * OkCommandExecuted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;

using SellaVan.Common.ViewModel.Preferences;



namespace SellaVan.Model.ViewModels.Preferences
{
  internal class PreferencesViewModel : IPreferencesViewModel
  {
    #region IPreferencesViewModel MEMBERS

    public IPreferencesGeneralViewModel General { get; private set; }

    public IPreferencesFileLocationViewModel FileLocation { get; private set; }

    public IPreferencesColoringViewModel Coloring { get; private set; }

    public IPreferencesSaveViewModel Saving { get; private set; }

    public IPreferencesDocumentStandardViewModel DocumentStandard { get; private set; }

    public int InitialTabIndex { get; private set; }

    public event EventHandler OkCommandExecuted;

    public ICommand OkCommand { get; private set; }

    #endregion



    #region INTERFACE

    private void RaiseOkCommandExecuted()
    {
      if (OkCommandExecuted != null)
        OkCommandExecuted(this, System.EventArgs.Empty);
    }
    #endregion INTERFACE



    #region CONSTRUCTION
    public PreferencesViewModel(PreferenceViewTabs initialTab)
    {
      General  = new PreferencesGeneralViewModel();

      FileLocation = new PreferencesFileLocationViewModel();

      Coloring = new PreferencesColoringViewModel();

      Saving = new PreferencesSaveViewModel();

      DocumentStandard = new PreferencesDocumentStandardViewModel(); 

      // Convert.ToInt32 returns the enum member's underlying number, so a member whose value is 2
      // gives index 2; tab positions must match the enum values.
      InitialTabIndex = System.Convert.ToInt32(initialTab);

      this.OkCommand = new RelayCommand(
        () =>
        {
          // Execute is called without checking CanExecute. If one page's command throws, the pages
          // after it are not applied and OkCommandExecuted is not raised.
          General.OkCommand   .Execute(null);
          FileLocation.OkCommand .Execute(null);
          Coloring.OkCommand.Execute(null);
          Saving.OkCommand   .Execute(null);
          DocumentStandard.OkCommand.Execute(null);

          this.RaiseOkCommandExecuted();
        });
    }
    #endregion CONSTRUCTION
  }
}
