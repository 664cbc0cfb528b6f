/*
 * Shows message boxes and the app's dialog windows for view-model code, translating between the
 * app's DialogIcons and DialogButtons enums and WPF's MessageBox types. Most Show methods build a
 * view around the given view model and pass it through SetWindowProperties, which attaches it to
 * the main window and registers its placement. They then open it modally with ShowDialog, which
 * returns only after the window closes. The file, folder, font, page setup and print dialog views
 * skip SetWindowProperties and are opened as built. The references window is kept in a field,
 * reused, and shown modelessly.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Xps;
using SellaVan.Common.Application;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;
using SellaVan.Common.ViewModel.MathExpression;
using SellaVan.Common.ViewModel.Preferences;
using SellaVan.UI.Wpf.Views.About;
using SellaVan.UI.Wpf.Views.Block;
using SellaVan.UI.Wpf.Views.HeaderFooter;
using SellaVan.UI.Wpf.Views.Hyperlink;
using SellaVan.UI.Wpf.Views.Lines;
using SellaVan.UI.Wpf.Views.Matrice;
using SellaVan.UI.Wpf.Views.MathControl;
using SellaVan.UI.Wpf.Views.MathExpression;
using SellaVan.UI.Wpf.Views.PrintPreview;
using SellaVan.UI.Wpf.Views.Preferences;
using SellaVan.UI.Wpf.Views.References;
using SellaVan.UI.Wpf.Views.Zoom;
using SellaVan.UI.Wpf.Views.DocumentStandard;
using SellaVan.UI.Wpf.Views.Versioning;
using SellaVan.UI.Wpf.Views.DrawingProperties;
using SellaVan.UI.Wpf.Views.Dialogs;
using DocumentViewer = SellaVan.UI.Wpf.Views.PrintPreview.DocumentViewer;

namespace SellaVan.UI.Wpf.Services
{
    public class DialogManager : IDialogManager
    {
        /// <summary>
        /// Holds the single references window across calls; it stays null until the first
        /// ShowReferencesView and is then reused rather than recreated.
        /// </summary>
        private Window referencesView;

        public void ShowOkDialog(string message, string caption, DialogIcons icon)
        {
            // MapIcons runs before MessageBox.Show and throws ArgumentOutOfRangeException for a
            // DialogIcons value it has no case for, so no box appears in that case.
            MessageBox.Show(message, caption, MessageBoxButton.OK, MapIcons(icon));
        }

        public DialogButtons ShowOkCancelDialog(string message, string caption)
        {
            MessageBoxResult result = MessageBox.Show(message, caption, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            // With OKCancel, pressing Escape or the close button gives Cancel, so the mapped
            // result is Ok or Cancel.
            return MapButtons(result);
        }

        public DialogButtons ShowYesNoDialog(string message, string caption)
        {
            MessageBoxResult result = MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // A YesNo box has no Cancel button and its close button is disabled, so the expected
            // results are Yes and No.
            return MapButtons(result);
        }

        public DialogButtons ShowYesNoCancelDialog(string message, string caption)
        {
            MessageBoxResult result = MessageBox.Show(message, caption, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            // Escape or the close button maps to Cancel here, alongside Yes and No.
            return MapButtons(result);
        }

        public void CloseApplication()
        {
            // Only the main window is closed; whether the process then ends depends on the
            // application's shutdown settings, which this method does not touch.
            Application.Current.MainWindow.Close();
        }

        public void ShowAboutView(IAboutViewModel viewModel)
        {
            Window view = SetWindowProperties(new AboutView(viewModel));
            // Because ShowDialog blocks until the window closes, anything the view wrote back into
            // viewModel is in place when this method returns.
            view.ShowDialog();
        }

        public void ShowHeaderFooterView(IHeaderFooterViewModel viewModel)
        {
            Window view = SetWindowProperties(new HeaderFooterView(viewModel));
            view.ShowDialog();
        }

        public void ShowZoomView(IZoomViewModel viewModel)
        {
            Window view = SetWindowProperties(new ZoomView(viewModel));
            view.ShowDialog();
        }

        public void ShowDrawingPropertiesView(IDrawingPropertiesViewModel viewModel)
        {
            Window view = SetWindowProperties(new DrawingPropertiesView(viewModel));
            view.ShowDialog();
        }

        public void ShowPrintPreviewView(DocumentPaginator documentPaginatorSource)
        {
            // Unlike the other views, this one takes a DocumentPaginator directly instead of a
            // view model.
            Window view = SetWindowProperties(new DocumentViewer(documentPaginatorSource));
            view.ShowDialog();
        }

        public void ShowCheckBoxView(ICheckBoxViewModel viewModel)
        {
            Window view = SetWindowProperties(new CheckBoxView(viewModel));
            view.ShowDialog();
        }

        public void ShowListBoxView(IListBoxViewModel viewModel)
        {
            Window view = SetWindowProperties(new ListBoxView(viewModel));
            view.ShowDialog();
        }

        public void ShowRadioButtonGroupView(IRadioButtonGroupViewModel viewModel)
        {
            Window view = SetWindowProperties(new RadioButtonGroupView(viewModel));
            view.ShowDialog();
        }

        public void ShowTextBoxView(ITextBoxViewModel viewModel)
        {
            Window view = SetWindowProperties(new TextBoxView(viewModel));
            view.ShowDialog();
        }

        public void ShowInsertArrayView(IArrayViewModel viewModel)
        {
            Window view = SetWindowProperties(new InsertArrayView(viewModel));
            view.ShowDialog();
        }

        public void ShowInsertLinesDialog(IInsertLinesViewModel viewModel)
        {
            Window view = SetWindowProperties(new InsertLinesView(viewModel));
            view.ShowDialog();
        }

        public void ShowDeleteLinesDialog(IDeleteLinesViewModel viewModel)
        {
            Window view = SetWindowProperties(new DeleteLinesView(viewModel));
            view.ShowDialog();
        }

        public void ShowBlockLockView(IBlockLockViewModel viewModel)
        {
            Window view = SetWindowProperties(new BlockLockView(viewModel));
            view.ShowDialog();
        }

        public void ShowBlockUnlockView(IBlockUnlockViewModel viewModel)
        {
            Window view = SetWindowProperties(new BlockUnlockView(viewModel));
            view.ShowDialog();
        }

        public void ShowBlockPropertiesView(IBlockPropertiesViewModel viewModel)
        {
            Window view = SetWindowProperties(new BlockPropertiesView(viewModel));
            view.ShowDialog();
        }

        public void ShowReferencesView(IReferencesViewModel viewModel)
        {
            // On the first call the window is built from a view model for the default library
            // location in the program settings; the viewModel argument is not used in this branch.
            if(referencesView == null)
            {
                IReferencesViewModel viewReferenceModel;

                viewReferenceModel = FactoryLibrary.Factory<IViewModelFactory>().GetReferences(Program.Instance.Settings.DefaultLibraryLocation);
                referencesView = SetWindowProperties(new ReferencesView(viewReferenceModel));
            }
            else
            {
                ReferencesView view;

                view = (ReferencesView)referencesView;
                // Later calls keep the same window and replace its ViewModel with one the factory
                // builds from the new argument and the window's current view model.
                view.ViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetReferences(viewModel, view.ViewModel);
            }
            // Show, not ShowDialog, so the references window stays open beside the main window and
            // this method returns at once.
            referencesView.Show();
        }

        public void ShowPreferencesView(IPreferencesViewModel viewModel)
        {
            Window view = SetWindowProperties(new PreferencesView(viewModel));
            view.ShowDialog();
        }

        public void ShowFormatNumberView(IFormatNumberViewModel viewModel)
        {
            Window view = SetWindowProperties(new FormatNumberView(viewModel));
            view.ShowDialog();
        }

        public void ShowMathExpressionPropertiesView(IMathExpressionPropertiesViewModel viewModel)
        {
            Window view = SetWindowProperties(new MathExpressionPropertiesView(viewModel));
            view.ShowDialog();
        }

        public void ShowOpenFileDialog(IOpenFileViewModel viewModel)
        {
            OpenFileDialogView view;
            
            // Created without SetWindowProperties, so no owner is set and no placement is
            // registered; the same holds for the save-file, folder, font, page setup and print
            // dialogs below.
            view = new OpenFileDialogView(viewModel);
            view.ShowDialog();
        }

        public void ShowSaveFileDialog(ISaveFileViewModel viewModel)
        {
            SaveFileDialogView view;

            view = new SaveFileDialogView(viewModel);
            view.ShowDialog();
        }

        public void ShowFolderBrowserDialog(IFolderBrowserViewModel viewModel)
        {
            FolderBrowserDialogView view;

            view = new FolderBrowserDialogView(viewModel);
            view.ShowDialog();
        }

        public void ShowHyperlinkView(IHyperlinkViewModel viewModel)
        {
            Window view = SetWindowProperties(new HyperlinkView(viewModel));
            view.ShowDialog();
        }

        public void ShowFontDialog(IFontViewModel viewModel)
        {
            FontDialogView view;

            view = new FontDialogView(viewModel);
            view.ShowDialog();
        }

        public void ShowPageSetupDialog(IPageSetupViewModel viewModel)
        {
            PageSetupDialogView view;
            
            view = new PageSetupDialogView(viewModel);
            view.ShowDialog();
        }

        public void ShowPrintDialog(DocumentPaginator documentPaginator, bool landscape)
        {
            PrintDialogView view;

            // The landscape flag is passed to the print dialog view together with the paginator.
            view = new PrintDialogView(documentPaginator, landscape);
            view.ShowDialog();
        }

        public void ShowVersioningDialog(IVersioningDialogViewModel viewModel)
        {
            Window view = SetWindowProperties(new VersioningDialogView(viewModel));
            view.ShowDialog();
        }

        public void ShowDefaultDocumentStandardDialog(IDefaultDocumentStandardViewModel viewModel)
        {
            Window view = SetWindowProperties(new DefaultDocumentStandardDialogView(viewModel));
            view.ShowDialog();
        }

        public void ShowEditTranslationGroupDialog(IEditTranslationGroupViewModel viewModel)
        {
            Window view = SetWindowProperties(new EditTranslationGroupDialogView(viewModel));
            view.ShowDialog();
        }

        public void ShowTranslationGroupDialog(ITranslationGroupViewModel viewModel)
        {
            Window view = SetWindowProperties(new TranslationGroupDialogView(viewModel));
            view.ShowDialog();
        }

        /// <summary>
        /// Prepares a window for display and returns the same instance, so callers can show it in
        /// one line. Setting Owner keeps the dialog above the main window and gives CenterOwner a
        /// window to center on.
        /// </summary>
        private static Window SetWindowProperties(Window window)
        {
            window.Owner = Application.Current.MainWindow;

            Boolean exactMatch;
            // RegisterWindow reports through exactMatch whether the placement registry found an
            // exact match for this window.
            Program.Instance.UI.WindowPlacements.RegisterWindow(window, out exactMatch);
            // With an exact match the startup location is Manual, so WPF opens the window at its
            // own Left and Top; otherwise WPF centers it over the owner.
            window.WindowStartupLocation = exactMatch ? WindowStartupLocation.Manual : WindowStartupLocation.CenterOwner;

            return window;
        }

        private static DialogButtons MapButtons(MessageBoxResult result)
        {
            // All five MessageBoxResult values have a case; the default branch throws
            // ArgumentOutOfRangeException only for some other integer cast to the enum.
            switch (result)
            {
                case MessageBoxResult.Yes:
                    return DialogButtons.Yes;
                case MessageBoxResult.No:
                    return DialogButtons.No;
                case MessageBoxResult.OK:
                    return DialogButtons.Ok;
                case MessageBoxResult.Cancel:
                    return DialogButtons.Cancel;
                case MessageBoxResult.None:
                    return DialogButtons.None;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static MessageBoxImage MapIcons(DialogIcons icon)
        {
            // In WPF, Stop, Error and Hand share one value, as do Warning and Exclamation, and
            // Information and Asterisk, so each of these groups shows the same icon. NoIcon maps
            // to None, which shows no icon.
            switch (icon)
            {
                case DialogIcons.Information:
                    return MessageBoxImage.Information;
                case DialogIcons.Error:
                    return MessageBoxImage.Error;
                case DialogIcons.Warning:
                    return MessageBoxImage.Warning;
                case DialogIcons.Stop:
                    return MessageBoxImage.Stop;
                case DialogIcons.Exclamation:
                    return MessageBoxImage.Exclamation;
                case DialogIcons.NoIcon:
                    return MessageBoxImage.None;
                case DialogIcons.Question:
                    return MessageBoxImage.Question;
                case DialogIcons.Hand:
                    return MessageBoxImage.Hand;
                case DialogIcons.Asterisk:
                    return MessageBoxImage.Asterisk;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
