/*
 * Contract for managing translation groups: an observable list with a settable selection and add,
 * edit and delete commands; unlike most dialogs here it declares no OK event.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;

namespace SellaVan.Common.ViewModel
{
    public interface IEditTranslationGroupViewModel
    {
        ObservableCollection<ITranslationGroup> Groups { get; }

        ITranslationGroup SelectedGroup { get; set; }

        ICommand AddCommand { get; }

        ICommand EditCommand { get; }

        ICommand DeleteCommand { get; }
    }
}
