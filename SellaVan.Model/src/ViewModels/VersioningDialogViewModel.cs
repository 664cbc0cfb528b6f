/*
 * Backs a confirmation dialog with a Backup choice: Result starts false and the yes command sets
 * it to true before raising YesCommandExecuted, so Result stays false unless yes was chosen.
 */
using System;
using System.Windows;
using SellaVan.Common.ViewModel;
using System.Windows.Input;

namespace SellaVan.Model.ViewModels
{
    class VersioningDialogViewModel : ObservableObject, IVersioningDialogViewModel
    {
        public VersioningDialogViewModel()
        {
            Result = false;
            YesCommand = new RelayCommand(
                () =>
                {
                    Result = true;
                    RaiseYesCommandExecuted();
                });
        }

        public ICommand YesCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check.
        /// </summary>
        public event EventHandler YesCommandExecuted = delegate
        {
        };

        public bool Backup
        {
            get;
            set;
        }

        public bool Result
        {
            get;
            private set;
        }

        private void RaiseYesCommandExecuted()
        {
            YesCommandExecuted(this, EventArgs.Empty);
        }
    }
}
