/*
 * Backs a save-as dialog, starting with an empty file name, the program's own file extension as
 * default with extension adding on, and the file manager's current location as the initial folder.
 * FilesFilter and FilterIndex are plain properties with no remembered state. On OK it calls
 * OkAction and then makes the saved file's folder the new current location.
 */
using System;
using SellaVan.Common.Utils;
using System.Windows.Input;
using SellaVan.Common.ViewModel;
using SellaVan.Common.Surface;
using System.Drawing.Printing;
using System.IO;

namespace SellaVan.Model.ViewModels
{
    class SaveAsFileViewModel : ISaveFileViewModel
    {
        public SaveAsFileViewModel()
        {
            FileName = string.Empty;
            AddExtension = true;
            DefaultExtension = Program.Instance.Environment.SellaVanFileExtension;
            InitialDirectory = Program.Instance.FileManager.CurrentLocation;
        }

        #region ISaveFileViewModel Members
        public string FilesFilter
        {
            get;
            set;
        }

        public int FilterIndex
        {
            get;
            set;
        }

        public string FileName
        {
            get;
            set;
        }

        public bool AddExtension
        {
            get;
            set;
        }

        public string DefaultExtension
        {
            get;
            set;
        }

        public string InitialDirectory
        {
            get;
            set;
        }

        public Action OkAction
        {
            private get;
            set;
        }

        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {
                        OkAction();
                        // Runs after OkAction; Path.GetDirectoryName keeps the folder part, e.g.
                        // C:\Docs for C:\Docs\a.txt.
                        Program.Instance.FileManager.CurrentLocation = Path.GetDirectoryName(FileName);
                    });
            }
        }
        #endregion
    }
}
