/*
 * Backs a dialog that asks how many lines to insert, with the count exposed under change
 * notification. OkCommand runs the Insert command from IInsertDeleteLinesCommandFactory with that
 * count when it is positive. After that it raises OkCommandExecuted whether or not anything was
 * inserted.
 */
#region Using Directives

using System;
using System.Windows.Input;
using SellaVan.Common.ViewModel;
using SellaVan.Common.Regions;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Utils;

#endregion

namespace SellaVan.Model.ViewModels
{
    internal class InsertLinesViewModel : ObservableObject, IInsertLinesViewModel
    {
        private int insertLinesCount;

        public InsertLinesViewModel()
        {
            // Starts at one, so pressing OK without editing inserts a single line.
            InsertLinesCount = 1;

            OkCommand = new RelayCommand(() =>
            {
                // A count of zero or less skips the insert but still raises OkCommandExecuted.
                if (InsertLinesCount > 0)
                    FactoryLibrary.Factory<IInsertDeleteLinesCommandFactory>().Insert.Execute(InsertLinesCount);

                RaiseOkCommandExecuted();
            });
        }
        
        public int InsertLinesCount
        {
            get { return insertLinesCount; }
            set
            {
                if (insertLinesCount != value)
                {
                    insertLinesCount = value;
                    RaisePropertyChanged("InsertLinesCount");
                }
            }
        }
        
        public ICommand OkCommand { get; private set; }

        public event EventHandler OkCommandExecuted;

        private void RaiseOkCommandExecuted()
        {
            if (OkCommandExecuted != null)
                OkCommandExecuted(this, EventArgs.Empty);
        }
    }
}
