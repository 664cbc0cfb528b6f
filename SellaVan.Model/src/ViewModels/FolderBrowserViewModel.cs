/*
 * Backs a folder-picker dialog: it starts with the file manager's current location as the selected
 * path, and its OK command calls the caller's OkAction first and then stores the chosen path back
 * as the current location.
 */
using System;
using SellaVan.Common.ViewModel;
using SellaVan.Common.Utils;
using System.Windows.Input;

namespace SellaVan.Model.ViewModels
{
    class FolderBrowserViewModel : IFolderBrowserViewModel
    {
        public FolderBrowserViewModel()
        {
            ShowNewFolderButton = false;
            SelectedPath = Program.Instance.FileManager.CurrentLocation;
        }

        #region IFolderBrowserViewModel Members

        public bool ShowNewFolderButton
        {
            get; 
            set;
        }

        public string SelectedPath
        {
            get; 
            set;
        }

        public Action OkAction
        {
            private get; 
            set;
        }

        /// <summary>
        /// A new command is built on every read; OkAction must be assigned before it executes,
        /// because it is invoked without a null check.
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {
                        OkAction();
                        Program.Instance.FileManager.CurrentLocation = SelectedPath;
                    });
            }
        }

        #endregion
    }
}
