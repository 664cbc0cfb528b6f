/*
 * Backs the dialog that edits the name and value entries of a radio button group, either for a new
 * group or for an existing region. Entries are held in an observable list, and FocusedRowHandle is
 * an index into it, with -1 meaning no row. Add appends a blank entry and focuses it; Remove
 * deletes the focused row and moves focus to the nearest remaining row. OK passes the list to the
 * create or set-properties command of the math control command factory, then raises
 * OkCommandExecuted.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using SellaVan.Common;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels
{
    internal class RadioButtonGroupViewModel : ObservableObject, IRadioButtonGroupViewModel
    {
        public event EventHandler OkCommandExecuted;
        public event EventHandler AddCommandExecuted;
        public ICommand OkCommand { get; private set; }

        private readonly ObservableCollection<NameValue> listData = new ObservableCollection<NameValue>();
        public ObservableCollection<NameValue> ListData
        {
            get { return listData; }
        }

        /// <summary>
        /// -1 means no row is focused; RemoveItem ignores it, as it does any other index outside
        /// the list.
        /// </summary>
        private int focusedRowHandle = -1;
        public int FocusedRowHandle
        {
            get { return focusedRowHandle;}
            set
            {
                if (focusedRowHandle != value)
                {
                    focusedRowHandle = value;
                    RaisePropertyChanged("FocusedRowHandle");
                }
            }
        }

        public RadioButtonGroupViewModel()
        {
            Region = null;
            OkCommand = new RelayCommand(() =>
                                         {
                                             FactoryLibrary.Factory<IMathControlCommandFactory>().MathControl . CreateRadioButtonGroup(ListData);
                                             RaiseOkCommandExecuted();
                                         });
        }

        public RadioButtonGroupViewModel(IRadioButtonGroupRegion radioButtonGroupRegion)
        {
            Region = radioButtonGroupRegion;
            // AddItem stores a copy of each entry built from its Name and Value, so editing rows
            // here does not change the region's own items until OK hands the list to
            // SetRadioButtonGroup.
            radioButtonGroupRegion.Items.ForEach(AddItem);
            OkCommand = new RelayCommand(() =>
                                         {
                                             FactoryLibrary.Factory<IMathControlCommandFactory>().SetProperties.SetRadioButtonGroup(radioButtonGroupRegion, ListData);
                                             RaiseOkCommandExecuted();
                                         });
        }

        public IRadioButtonGroupRegion Region { get; private set; }
        private ICommand addCommand;
        public ICommand AddCommand
        {
            get
            {
                // Created on first read and cached, so the view gets the same command object every
                // time.
                return addCommand ?? (addCommand = new RelayCommand(() =>
                {
                    AddItem(new NameValue()); 
                    // The new row is the last one: with three rows the add makes four and focus
                    // moves to index 3.
                    FocusedRowHandle = ListData.Count - 1; 
                    RaiseAddCommandExecuted();
                }));
            }
        }

        private ICommand removeCommand;
        public ICommand RemoveCommand
        {
            get
            {
                return removeCommand ?? (removeCommand = new RelayCommand(() =>
                                                                          {
                                                                              RemoveItem(FocusedRowHandle);
                                                                              int handle = FocusedRowHandle;
                                                                              // Resetting to -1 first forces a change notification
                                                                              // even when the index stays the same, as when
                                                                              // removing row 1 of 3 leaves focus at 1 on what was
                                                                              // row 2.
                                                                              FocusedRowHandle = -1;
                                                                              // Keeps focus in range: removing index 2 of 3 rows
                                                                              // leaves 2 rows, so focus moves to 1; removing the
                                                                              // only row leaves 0 rows and focus at -1.
                                                                              FocusedRowHandle = handle >= ListData.Count ? ListData.Count - 1 : handle;
                                                                          }));
            }
        }

        private void AddItem(NameValue item)
        {
            listData.Add(new NameValue(item.Name, item.Value));
            // Raised in addition to the collection's own change events.
            RaisePropertyChanged("ListData");
        }

        private void RemoveItem(int itemIndex)
        {
            // Out-of-range indexes, including -1, are ignored without raising anything.
            if(itemIndex >= 0 && itemIndex < ListData.Count)
            {
                listData.RemoveAt(itemIndex);
                RaisePropertyChanged("ListData");
            }
        }

        private void RaiseOkCommandExecuted()
        {
            if (OkCommandExecuted != null)
            {
                OkCommandExecuted(this, EventArgs.Empty);
            }
        }

        private void RaiseAddCommandExecuted()
        {
            if (AddCommandExecuted != null)
            {
                AddCommandExecuted(this, EventArgs.Empty);
            }
        }
    }
}
