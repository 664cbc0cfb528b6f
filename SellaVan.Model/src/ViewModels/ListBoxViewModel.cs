/*
 * Edits a list box's name/value entries and visible row count. The parameterless constructor
 * starts with an empty list and a height of 1, and its OK action creates a new list box. The
 * region constructor copies the region's items and row count, and its OK action writes the edited
 * values back to that region. Add and Remove change ListData and move FocusedRowHandle. Listeners
 * are told through events after OK and after Add.
 */
namespace SellaVan.Model.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    using DevExpress.Xpf.Core;

    using SellaVan.Common;
    using SellaVan.Common.Commands.Factories;
    using SellaVan.Common.Regions.MathControl;
    using SellaVan.Common.Utils;
    using SellaVan.Common.ViewModel;

    internal class ListBoxViewModel : ObservableObject, IListBoxViewModel
    {
        /// <summary>
        /// Holds copies made by AddItem, so editing these entries does not change the region's own
        /// items until OK writes them back.
        /// </summary>
        private readonly ObservableCollection<NameValue> listData = new ObservableCollection<NameValue>();
        private int displayHeight;
        /// <summary>
        /// A value of -1 means no row is focused, and RemoveItem ignores it because it is out of
        /// range.
        /// </summary>
        private int focusedRowHandle = -1;

        public ListBoxViewModel()
        {
            Region = null;
            DisplayHeight = 1;

            OkCommand = new RelayCommand(() =>
                {
                    // Builds a new list box from the current ListData and DisplayHeight, then
                    // raises OkCommandExecuted.
                    FactoryLibrary.Factory<IMathControlCommandFactory>().MathControl.CreateListBox(ListData, DisplayHeight);

                    RaiseOkCommandExecuted();
                });
        }

        public ListBoxViewModel(IListBoxRegion listBoxRegion)
        {
            Region = listBoxRegion;
            DisplayHeight = listBoxRegion.RowsVisible;
            // Each region item is copied through AddItem.
            listBoxRegion.Items.ForEach(AddItem);

            OkCommand = new RelayCommand(() =>
                {
                    // Writes the edited list and height to the same region this view model was
                    // built from.
                    FactoryLibrary.Factory<IMathControlCommandFactory>().SetProperties.SetListBoxProperties(listBoxRegion, ListData, DisplayHeight);

                    RaiseOkCommandExecuted();
                });
        }

        public IListBoxRegion Region { get; private set; }

        public int DisplayHeight
        {
            get
            {
                return displayHeight;
            }

            set
            {
                if (displayHeight != value)
                {
                    displayHeight = value;
                    RaisePropertyChanged("DisplayHeight");
                }
            }
        }

        public ObservableCollection<NameValue> ListData
        {
            get
            {
                return listData;
            }
        }

        public int FocusedRowHandle
        {
            get
            {
                return focusedRowHandle;
            }

            set
            {
                if (focusedRowHandle != value)
                {
                    focusedRowHandle = value;
                    RaisePropertyChanged("FocusedRowHandle");
                }
            }
        }

        public ICommand OkCommand { get; private set; }

        #region OkCommand event declarations

        public event EventHandler OkCommandExecuted;

        #endregion

        #region AddCommand
        private RelayCommand addCommand;
        public ICommand AddCommand
        {
            get
            {
                // The command is created on the first get, and later gets return that same
                // instance.
                if (addCommand == null)
                    addCommand = new RelayCommand(() =>
                        {
                            AddItem(new NameValue());
                            // Focuses the appended row; with three items the new row gets index 3.
                            FocusedRowHandle = ListData.Count - 1;

                            RaiseAddCommandExecuted();
                        });

                return addCommand;
            }
        }

        #region AddCommand event declarations
        public event EventHandler AddCommandExecuted;

        #endregion

        #endregion

        #region RemoveCommand
        private RelayCommand removeCommand;
        public ICommand RemoveCommand
        {
            get
            {
                if (removeCommand == null)
                    removeCommand = new RelayCommand(() =>
                        {
                            RemoveItem(FocusedRowHandle);

                            // Takes the focus after removal, which is the same value as before
                            // because RemoveItem does not change FocusedRowHandle.
                            int focusedRowHandle = FocusedRowHandle;

                            // The setter only notifies when the value changes, so setting -1 first
                            // makes sure the bound view is notified even when the index stays the
                            // same.
                            FocusedRowHandle = -1;

                            // Clamps to the last row: after removing row 2 of 3 the focus moves to
                            // 1. If the list is now empty, this gives -1.
                            FocusedRowHandle = focusedRowHandle >= ListData.Count ? ListData.Count - 1 : focusedRowHandle;
                        });

                return removeCommand;
            }
        }
        #endregion

        #region Private Methods

        private void AddItem(NameValue item)
        {
            // Stores a new NameValue rather than the caller's instance.
            listData.Add(new NameValue(item.Name, item.Value));
            RaisePropertyChanged("ListData");
        }

        private void RemoveItem(int itemIndex)
        {
            // Skips indices outside the list, including the -1 meaning no focus, so nothing is
            // removed or raised.
            if ((itemIndex >= 0) && (itemIndex < ListData.Count))
            {
                listData.RemoveAt(itemIndex);
                RaisePropertyChanged("ListData");
            }
        }

        #endregion

        #region Event raising methods

        private void RaiseOkCommandExecuted()
        {
            if (OkCommandExecuted != null)
                OkCommandExecuted(this, EventArgs.Empty);
        }

        private void RaiseAddCommandExecuted()
        {
            if (AddCommandExecuted != null)
                AddCommandExecuted(this, EventArgs.Empty);
        }

        #endregion
    }
}
