/*
 * Backs an open-file dialog and remembers, per filter string, the filter index last confirmed.
 * Setting FilesFilter looks that index up in a static dictionary shared by all instances, falling
 * back to 0. The OK command calls OkAction, makes the chosen file's folder the current location,
 * and records the filter index under the current filter.
 */
using System;
using SellaVan.Common.ViewModel;
using System.Windows.Input;
using SellaVan.Common.Utils;
using System.IO;
using System.Collections.Generic;

namespace SellaVan.Model.ViewModels
{
    class OpenFileViewModel : IOpenFileViewModel
    {
        private static readonly Dictionary<string, int> FilterIndexes = new Dictionary<string, int>();

        private string filesFilter;
        public OpenFileViewModel()
        {
            FilesFilter = Program.Instance.FileManager.OpenFilesFilter;
            FileName = string.Empty;
            InitialDirectory = Program.Instance.FileManager.CurrentLocation;
        }

        public string FilesFilter
        {
            get
            {
                return filesFilter;
            }
            set
            {
                filesFilter = value;
                int index;
                if (FilterIndexes.TryGetValue(filesFilter, out index))
                    FilterIndex = index;
                else
                    FilterIndex = 0;

            }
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
                        Program.Instance.FileManager.CurrentLocation = Path.GetDirectoryName(FileName);
                        // Keyed by the filter text, so a later dialog given the same filter, such
                        // as the image filter, opens with the same index.
                        FilterIndexes[FilesFilter] = FilterIndex;
                    });
            }
        }
    }
}
