/*
 * Lists a document's translation groups and lets the user add, rename or delete them. Every change
 * runs through ChangeGroups, which turns an InvalidOperationException into a warning dialog
 * showing its message. ChangeGroups then reloads Groups from the document, so the list matches the
 * document whether the change succeeded or threw. Add and rename first open a name dialog, and the
 * change runs only from that dialog's OK action, using the name entered there.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

using SellaVan.Common.Application;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels.DocumentStandard
{
    /// <summary>
    /// Adds, renames and removes the translation groups of a document.
    /// </summary>
    internal class EditTranslationGroupViewModel : ObservableObject, IEditTranslationGroupViewModel
    {
        #region Fields

        private readonly IDocumentEntity document;

        private ITranslationGroup selectedGroup;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EditTranslationGroupViewModel"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public EditTranslationGroupViewModel(IDocumentEntity document)
        {
            this.document = document;
            // Groups is created once and refilled in place, so bindings keep the same collection
            // instance.
            Groups = new ObservableCollection<ITranslationGroup>();
            LoadGroups();

            AddCommand = new RelayCommand(() =>
                ShowTranslationGroupDialog("Add translation group", string.Empty, groupName => TranslationGroups.AddGroup(groupName)));

            // Edit and Delete are enabled only while a group is selected.
            EditCommand = new RelayCommand(() =>
                {
                    // The old name is read before the dialog opens, so the rename uses the group
                    // selected at that moment.
                    string oldGroupName = SelectedGroup.GroupName;
                    ShowTranslationGroupDialog("Edit translation group", oldGroupName, groupName =>
                        {
                            TranslationGroups.RenameGroup(oldGroupName, groupName);
                            // The translated document stored under the old group name is renamed
                            // along with the group. This runs only if RenameGroup did not throw.
                            document.TranslatedDocuments.RenameDocument(oldGroupName, groupName);
                        });
                }, () => SelectedGroup != null);

            DeleteCommand = new RelayCommand(() =>
                ChangeGroups(() => TranslationGroups.RemoveGroup(SelectedGroup.GroupName)), () => SelectedGroup != null);
        }

        #endregion

        #region Properties

        public ObservableCollection<ITranslationGroup> Groups { get; private set; }

        public ITranslationGroup SelectedGroup
        {
            get { return selectedGroup; }
            set
            {
                if (selectedGroup != value)
                {
                    selectedGroup = value;
                    RaisePropertyChanged("SelectedGroup");
                }
            }
        }

        public ICommand AddCommand { get; private set; }

        public ICommand EditCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        private ITranslationGroups TranslationGroups
        {
            get { return document.TranslatedDocuments.TranslationGroups; }
        }

        #endregion

        #region Methods

        private void ShowTranslationGroupDialog(string title, string groupName, Action<string> change)
        {
            ITranslationGroupViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetTranslationGroup(title, groupName);
            // OK routes through ChangeGroups, so an InvalidOperationException from AddGroup or
            // RenameGroup becomes a warning dialog rather than an unhandled exception.
            viewModel.OkAction = () => ChangeGroups(() => change(viewModel.GroupName));
            Program.Instance.UI.Dialogs.ShowTranslationGroupDialog(viewModel);
        }

        private void ChangeGroups(Action change)
        {
            try
            {
                change();
            }
            catch (InvalidOperationException exception)
            {
                Program.Instance.UI.Dialogs.ShowOkDialog(exception.Message, Program.Instance.Environment.ApplicationName, DialogIcons.Warning);
            }
            LoadGroups();
        }

        private void LoadGroups()
        {
            // Clearing first makes removed or renamed entries vanish from the list; SelectedGroup
            // itself is not reset here.
            Groups.Clear();
            foreach (ITranslationGroup group in TranslationGroups.Groups)
            {
                Groups.Add(group);
            }
        }

        #endregion
    }
}
