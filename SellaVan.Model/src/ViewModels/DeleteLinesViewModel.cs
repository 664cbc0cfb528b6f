/*
 * Backs a dialog that asks how many lines to delete, with the count exposed under change
 * notification and starting at the maximum given to the constructor. OkCommand runs the Delete
 * command from IInsertDeleteLinesCommandFactory with that count when it is positive. After that it
 * raises OkCommandExecuted whether or not anything was deleted.
 */
#region Using Directives

using System;
using System.Windows.Input;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.ViewModel;
using SellaVan.Common.Utils;

#endregion

namespace SellaVan.Model.ViewModels
{
    internal class DeleteLinesViewModel : ObservableObject, IDeleteLinesViewModel
    {
        private int deleteLinesCount;

        public DeleteLinesViewModel(int maxDeleteLines)
        {
            MaxDeleteLinesCount = maxDeleteLines;
            DeleteLinesCount = MaxDeleteLinesCount;

            OkCommand = new RelayCommand(() =>
            {
                // Only the sign decides whether the delete runs, and the count is not compared
                // with MaxDeleteLinesCount here; zero or less still raises OkCommandExecuted.
                if (DeleteLinesCount > 0)
                    FactoryLibrary.Factory<IInsertDeleteLinesCommandFactory>().Delete.Execute(DeleteLinesCount);

                RaiseOkCommandExecuted();
            });
        }

        public int MaxDeleteLinesCount { get; private set; }

        public int DeleteLinesCount
        {
            get { return deleteLinesCount; }
            set
            {
                if (deleteLinesCount != value)
                {
                    deleteLinesCount = value;
                    RaisePropertyChanged("DeleteLinesCount");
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
