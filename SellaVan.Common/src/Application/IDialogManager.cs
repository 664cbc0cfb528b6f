/*
 * Declares the dialog service: message boxes with fixed button sets, one Show method per view
 * model type, and print preview and print dialogs that take a DocumentPaginator. The message box
 * methods that offer a choice return the chosen button as a DialogButtons value.
 */
using SellaVan.Common.ViewModel;
using SellaVan.Common.ViewModel.MathExpression;
using SellaVan.Common.ViewModel.Preferences;
using System.Windows.Documents;

namespace SellaVan.Common.Application
{
    /// <summary>
    /// Holds the button values returned by the message box methods below; the method name shows
    /// which subset each offers, for example ShowYesNoDialog with Yes and No.
    /// </summary>
    public enum DialogButtons
    {
        Ok,
        Cancel,
        Yes,
        No,
        None
    }

    /// <summary>
    /// Holds the icon choices for ShowOkDialog, the only method here that takes an icon.
    /// </summary>
    public enum DialogIcons
    {
        Asterisk,
        Error,
        Exclamation,
        Hand,
        Information,
        NoIcon,
        Question,
        Stop,
        Warning
    }

    public interface IDialogManager
    {
        /// <summary>
        /// Returns nothing, unlike the other message box methods, since it offers a single button.
        /// </summary>
        void ShowOkDialog(
            string message,
            string caption,
                    DialogIcons icon);

        DialogButtons ShowOkCancelDialog(
            string message,
            string caption);

        DialogButtons ShowYesNoDialog(
            string message,
            string caption);

        DialogButtons ShowYesNoCancelDialog(
            string message,
            string caption);

        /// <summary>
        /// CloseApplication sits among the dialog methods but takes no message or view model.
        /// </summary>
        void CloseApplication();

        void ShowAboutView(
            IAboutViewModel viewModel);

        void ShowHeaderFooterView(
            IHeaderFooterViewModel viewModel);

        void ShowZoomView(
            IZoomViewModel viewModel);

        void ShowDrawingPropertiesView(IDrawingPropertiesViewModel viewModel);

        /// <summary>
        /// Print preview receives a DocumentPaginator directly instead of a view model;
        /// ShowPrintDialog below also takes a landscape flag.
        /// </summary>
        void ShowPrintPreviewView(DocumentPaginator documentPaginatorSource);

        void ShowCheckBoxView(ICheckBoxViewModel viewModel);

        void ShowListBoxView(IListBoxViewModel viewModel);

        void ShowRadioButtonGroupView(IRadioButtonGroupViewModel viewModel);

        void ShowTextBoxView(ITextBoxViewModel viewModel);

        void ShowInsertArrayView(IArrayViewModel viewModel);

        void ShowInsertLinesDialog(IInsertLinesViewModel viewModel);

        void ShowDeleteLinesDialog(IDeleteLinesViewModel viewModel);

        void ShowBlockLockView(IBlockLockViewModel viewModel);

        void ShowBlockUnlockView(IBlockUnlockViewModel viewModel);

        void ShowBlockPropertiesView(IBlockPropertiesViewModel viewModel);

        void ShowReferencesView(IReferencesViewModel viewModel);

        void ShowPreferencesView(IPreferencesViewModel viewModel);

        void ShowFormatNumberView(IFormatNumberViewModel viewModel);

        void ShowMathExpressionPropertiesView(IMathExpressionPropertiesViewModel viewModel);

        /// <summary>
        /// The open, save and folder dialogs each take their own view model type, like the region
        /// property views above.
        /// </summary>
        void ShowOpenFileDialog(IOpenFileViewModel viewModel);

        void ShowSaveFileDialog(ISaveFileViewModel viewModel);

        void ShowFolderBrowserDialog(IFolderBrowserViewModel viewModel);

        void ShowHyperlinkView(IHyperlinkViewModel viewModel);

        void ShowFontDialog(IFontViewModel viewModel);

        void ShowPageSetupDialog(IPageSetupViewModel viewModel);

        void ShowPrintDialog(DocumentPaginator documentPaginator, bool landscape);

        void ShowVersioningDialog(IVersioningDialogViewModel viewModel);

        void ShowDefaultDocumentStandardDialog(IDefaultDocumentStandardViewModel viewModel);

        void ShowEditTranslationGroupDialog(IEditTranslationGroupViewModel viewModel);

        void ShowTranslationGroupDialog(ITranslationGroupViewModel viewModel);
    }
}
