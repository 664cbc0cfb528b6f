/*
 * Contract for picking a document standard and language, exposed by both the default-standard
 * dialog and the preferences tab. Standards are listed as strings in an observable collection with
 * a settable selected string, kept apart from the typed Standard property. Label texts and
 * enablement flags are get-only, and a translation-group region adds selectable groups and an edit
 * command.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;

namespace SellaVan.Common.ViewModel
{
    public interface IDocumentStandardViewModel
    {
        bool ActivateStandardAfterChanging { get; set; }

        DocumentStandard Standard { get; set; }

        ObservableCollection<string> Standards { get; }

        string SelectedStandard { get; set; }

        /// <summary>
        /// Each language is a tuple of three strings; the interface does not name what each item
        /// holds.
        /// </summary>
        List<Tuple<string, string, string>> Languages { get; }

        Tuple<string, string, string> SelectedLanguage { get; set; }

        string StandardLabelText { get; }

        string LanguageLabelText { get; }

        bool IsStandardEnabled { get; }

        bool IsInternalBuild { get; }

        ICommand RemoveDocumentStandardCommand { get; }

        event EventHandler RemoveDocumentStandardCommandExecuted;

        #region Translation group

        bool IsTranslationGroupEnabled { get; }

        ObservableCollection<ITranslationGroup> TranslationGroups { get; }

        ITranslationGroup SelectedTranslationGroup { get; set; }

        ICommand EditTranslationGroupCommand { get; }

        #endregion
    }
}
