/*
 * Lets the user pick a standard, one of its languages and a translation group, either for a given
 * document or, with a null document, with no document behind it. The standard list comes from the
 * keys of the program's standards-to-languages map. Choosing a standard reloads Languages from
 * that map and keeps the previous language when the new standard offers it. Choosing a language
 * re-selects the translation group that the document maps to the resulting Standard. Standard is
 * never stored; it is built on each read from SelectedStandard and the culture name of
 * SelectedLanguage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.DocumentStandard;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Permissions;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels.DocumentStandard
{
    /// <summary>
    /// Choice of a standard, its language and the translation group of a document
    /// (or of the application, when no document is given).
    /// </summary>
    internal class DocumentStandardViewModel : ObservableObject, IDocumentStandardViewModel
    {
        #region Fields

        /// <summary>
        /// Null when no document is given; RemoveDocumentStandardCommand and
        /// EditTranslationGroupCommand are then disabled and the group list stays empty.
        /// </summary>
        private readonly IDocumentEntity document;

        private bool activateStandardAfterChanging;
        private string selectedStandard;
        private List<Tuple<string, string, string>> languages;
        private Tuple<string, string, string> selectedLanguage;
        private ObservableCollection<ITranslationGroup> translationGroups;
        private ITranslationGroup selectedTranslationGroup;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentStandardViewModel"/> class.
        /// </summary>
        /// <param name="document">The document whose standards are shown, or null.</param>
        /// <param name="standard">The standard selected at first.</param>
        public DocumentStandardViewModel(IDocumentEntity document, SellaVan.Common.Document.DocumentStandard standard)
        {
            this.document = document;

            ActivateStandardAfterChanging = Program.Instance.Settings.ActivateStandardAfterChanging;
            // The offered standards are the map's keys, in that dictionary's enumeration order.
            Standards = new ObservableCollection<string>(Program.Instance.Standards.StandardsAndLanguages.Keys);
            // Groups are loaded before Standard is set, so the list already exists when the
            // resulting language change selects a group.
            LoadTranslationGroups();
            // Setting Standard goes through SelectedStandard and SelectedLanguage, which load the
            // languages and select a translation group.
            Standard = standard;

            // The remove command is enabled only for a document that already holds a translation
            // for the current Standard.
            RemoveDocumentStandardCommand = new RelayCommand(() =>
            {
                IRemoveDocumentStandardCommand command = FactoryLibrary.Factory<IDocumentStandardCommandFactory>().RemoveDocumentStandard();
                command.Execute(this.document, Standard);

                // The executed event is raised only when the remove command was not cancelled.
                if (!command.Cancelled)
                {
                    RaiseRemoveDocumentStandardCommandExecuted();
                }
            }, () => this.document != null && this.document.DocumentTranslation.TranslatedStandards.Contains(Standard));

            EditTranslationGroupCommand = new RelayCommand(() =>
            {
                FactoryLibrary.Factory<IDocumentStandardCommandFactory>().EditTranslationGroupDialog().Execute(this.document);
                // Groups are reloaded after the edit command runs, and SelectTranslationGroup then
                // picks the selection again from the new list.
                LoadTranslationGroups();
            }, () => IsTranslationGroupEnabled);
        }

        #endregion

        #region Properties

        public bool ActivateStandardAfterChanging
        {
            get { return activateStandardAfterChanging; }
            set
            {
                if (activateStandardAfterChanging != value)
                {
                    activateStandardAfterChanging = value;
                    RaisePropertyChanged("ActivateStandardAfterChanging");
                }
            }
        }

        public SellaVan.Common.Document.DocumentStandard Standard
        {
            get
            {
                return new SellaVan.Common.Document.DocumentStandard(SelectedStandard, SelectedLanguage == null ? null : SelectedLanguage.Item1);
            }
            set
            {
                // A standard that is not offered (not licensed here) leaves the first one selected.
                SelectedStandard = Standards.Contains(value.Standard) ? value.Standard : Standards.FirstOrDefault();
                // The requested language is kept when the selected standard offers it; otherwise
                // the first language is taken, or null when the standard has none.
                SelectedLanguage = Languages.FirstOrDefault(language => language.Item1 == value.Language) ?? Languages.FirstOrDefault();
            }
        }

        public ObservableCollection<string> Standards { get; private set; }

        public string SelectedStandard
        {
            get { return selectedStandard; }
            set
            {
                if (selectedStandard != value)
                {
                    selectedStandard = value;
                    RaisePropertyChanged("SelectedStandard");

                    // The current culture name is read before LoadLanguages replaces the list. A
                    // language shared by the old and new standard therefore stays selected:
                    // switching between two standards that both offer "en-US" keeps "en-US".
                    string language = SelectedLanguage == null ? null : SelectedLanguage.Item1;
                    LoadLanguages();
                    SelectedLanguage = Languages.FirstOrDefault(item => item.Item1 == language) ?? Languages.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Gets the languages of the selected standard: culture name, caption and standard.
        /// </summary>
        public List<Tuple<string, string, string>> Languages
        {
            // An empty list is created on demand, so Standard's setter and IsStandardEnabled can
            // read Languages before the first LoadLanguages.
            get { return languages ?? (languages = new List<Tuple<string, string, string>>()); }
        }

        public Tuple<string, string, string> SelectedLanguage
        {
            get { return selectedLanguage; }
            set
            {
                // System.Tuple has no equality operator, so this compares references. Reselecting
                // an equal tuple from a reloaded list still counts as a change and re-runs the
                // group selection.
                if (selectedLanguage != value)
                {
                    selectedLanguage = value;
                    RaisePropertyChanged("SelectedLanguage");
                    // Standard is derived from the language, so its binding is notified as well,
                    // and the group for the new standard and language is then selected.
                    RaisePropertyChanged("Standard");
                    SelectTranslationGroup();
                }
            }
        }

        public string StandardLabelText
        {
            get { return "Standard:"; }
        }

        public string LanguageLabelText
        {
            get { return "Language:"; }
        }

        /// <summary>
        /// Gets whether there is a standard or a language to choose.
        /// </summary>
        public bool IsStandardEnabled
        {
            // For example, one standard with a single language gives false; two standards, or one
            // standard with two languages, gives true.
            get { return Standards.Count > 1 || Languages.Count > 1; }
        }

        public bool IsInternalBuild
        {
            get { return PermissionsManager.IsInternalBuild; }
        }

        public ICommand RemoveDocumentStandardCommand { get; private set; }

        public event EventHandler RemoveDocumentStandardCommandExecuted;

        public bool IsTranslationGroupEnabled
        {
            get { return document != null; }
        }

        public ObservableCollection<ITranslationGroup> TranslationGroups
        {
            get { return translationGroups; }
            private set
            {
                translationGroups = value;
                RaisePropertyChanged("TranslationGroups");
            }
        }

        public ITranslationGroup SelectedTranslationGroup
        {
            get { return selectedTranslationGroup; }
            set
            {
                if (selectedTranslationGroup != value)
                {
                    selectedTranslationGroup = value;
                    RaisePropertyChanged("SelectedTranslationGroup");
                }
            }
        }

        public ICommand EditTranslationGroupCommand { get; private set; }

        #endregion

        #region Methods

        private void LoadLanguages()
        {
            IEnumerable<string> standardLanguages;
            Dictionary<string, string> captions = Program.Instance.Languages.LanguagesDictionary;

            languages = new List<Tuple<string, string, string>>();
            // A null or unknown standard leaves the list empty. A culture name missing from the
            // captions dictionary is used as its own caption.
            if (selectedStandard != null && Program.Instance.Standards.StandardsAndLanguages.TryGetValue(selectedStandard, out standardLanguages))
            {
                foreach (string language in standardLanguages)
                {
                    string caption;
                    languages.Add(Tuple.Create(language, captions.TryGetValue(language, out caption) ? caption : language, selectedStandard));
                }
            }
            // IsStandardEnabled depends on the language count, so it is announced together with
            // Languages.
            RaisePropertyChanged("Languages");
            RaisePropertyChanged("IsStandardEnabled");
        }

        private void LoadTranslationGroups()
        {
            // Without a document, the list is empty rather than null.
            TranslationGroups = document == null
                ? new ObservableCollection<ITranslationGroup>()
                : new ObservableCollection<ITranslationGroup>(document.TranslatedDocuments.TranslationGroups.Groups);
            SelectTranslationGroup();
        }

        private void SelectTranslationGroup()
        {
            if (document != null && TranslationGroups != null)
            {
                ITranslationGroup group = document.TranslatedDocuments.TranslationGroups.GetGroup(Standard);
                // Prefers the group the document maps to the current Standard. If that group is
                // not in the list, it falls back to the group with the default group name, and to
                // null when neither exists.
                SelectedTranslationGroup = TranslationGroups.FirstOrDefault(item => item == group)
                    ?? TranslationGroups.FirstOrDefault(item => item.GroupName == TranslationGroupConstants.DefaultGroupName);
            }
        }

        private void RaiseRemoveDocumentStandardCommandExecuted()
        {
            if (RemoveDocumentStandardCommandExecuted != null)
            {
                RemoveDocumentStandardCommandExecuted(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
