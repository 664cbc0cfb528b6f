/*
 * Creates the view models for the application's dialogs. Most methods build a fresh instance on
 * every call, and many come in pairs: one without a region for creating a new element and one
 * taking an existing region to edit. GetArray is the exception, reusing one cached array view
 * model per factory instance and only updating its active region. The GetReferences overload that
 * takes two view models copies state from one into the other instead of creating anything.
 */
using SellaVan.Common.Factories;
using SellaVan.Common.ViewModel;
using SellaVan.Common.ViewModel.MathExpression;
using SellaVan.Common.ViewModel.Preferences;

namespace SellaVan.Model.ViewModels
{
    /// <summary>
    /// The Factory attribute names IViewModelFactory as the interface this class is declared for.
    /// </summary>
    [Factory(typeof(IViewModelFactory))]
    public class ViewModelFactory : IViewModelFactory, IFactory
    {
        /// <summary>
        /// Empty until the first GetArray call; afterwards every call returns this same object.
        /// </summary>
        private IArrayViewModel arrayViewModel;

        public IAboutViewModel GetAbout()
        {
            return new AboutViewModel();
        }

        /// <summary>
        /// A dialog from this overload has a null Region and inserts a new drawing on OK; the
        /// overload below edits the given region.
        /// </summary>
        public IDrawingPropertiesViewModel GetDrawingProperties()
        {
            return new DrawingPropertiesViewModel();
        }

        public IDrawingPropertiesViewModel GetDrawingProperties(Common.Regions.Drawing.IDrawingRegion drawingRegion)
        {
            return new DrawingPropertiesViewModel(drawingRegion);
        }

        /// <summary>
        /// The list box, check box, text box and radio button group methods follow the same
        /// pattern: no argument means create, a region argument means edit that region.
        /// </summary>
        public IListBoxViewModel GetListBox()
        {
            return new ListBoxViewModel();
        }

        public IListBoxViewModel GetListBox(Common.Regions.MathControl.IListBoxRegion listBoxRegion)
        {
            return new ListBoxViewModel(listBoxRegion);
        }

        public ICheckBoxViewModel GetCheckBox()
        {
            return new CheckBoxViewModel();
        }

        public ICheckBoxViewModel GetCheckBox(Common.Regions.MathControl.ICheckBoxRegion checkBoxRegion)
        {
            return new CheckBoxViewModel(checkBoxRegion);
        }

        public ITextBoxViewModel GetTextBox()
        {
            return new TextBoxViewModel();
        }

        public ITextBoxViewModel GetTextBox(Common.Regions.MathControl.ITextBoxRegion textBoxRegion)
        {
            return new TextBoxViewModel(textBoxRegion);
        }

        public IRadioButtonGroupViewModel GetRadioButtonGroup()
        {
            return new RadioButtonGroupViewModel();
        }

        public IRadioButtonGroupViewModel GetRadioButtonGroup(Common.Regions.MathControl.IRadioButtonGroupRegion radioButtonGroupRegion)
        {
            return new RadioButtonGroupViewModel(radioButtonGroupRegion);
        }

        public IInsertLinesViewModel GetInsertLines()
        {
            return new InsertLinesViewModel();
        }

        /// <summary>
        /// The limit is handed to the view model's constructor unchanged.
        /// </summary>
        public IDeleteLinesViewModel GetDeleteLines(int maxDeleteLines)
        {
            return new DeleteLinesViewModel(maxDeleteLines);
        }

        /// <summary>
        /// Only ActiveRegion is refreshed on each call; any other state the array view model holds
        /// carries over from earlier dialogs.
        /// </summary>
        public IArrayViewModel GetArray(Common.Regions.IRegion activeRegion)
        {
            if (arrayViewModel == null)
            {
                arrayViewModel = new ArrayViewModel();
            }
            arrayViewModel.ActiveRegion = activeRegion;
            return arrayViewModel;
        }

        public IBlockLockViewModel GetBlockLock(Common.Regions.Block.IBlockRegion blockRegion)
        {
            return new BlockLockViewModel(blockRegion);
        }

        public IBlockUnlockViewModel GetBlockUnlock(Common.Regions.Block.IBlockRegion blockRegion)
        {
            return new BlockUnlockViewModel(blockRegion);
        }

        public IBlockPropertiesViewModel GetBlockProperties(Common.Regions.Block.IBlockRegion blockRegion)
        {
            return new BlockPropertiesViewModel(blockRegion);
        }

        /// <summary>
        /// Three ways to start the references dialog: empty, from an existing reference region, or
        /// from a path.
        /// </summary>
        public IReferencesViewModel GetReferences()
        {
            return new Model.ViewModels.References.ReferencesViewModel();
        }

        public IReferencesViewModel GetReferences(Common.Regions.Reference.IReferenceRegion referenceRegion)
        {
            return new Model.ViewModels.References.ReferencesViewModel(referenceRegion);
        }

        public IReferencesViewModel GetReferences(string path)
        {
            return new Model.ViewModels.References.ReferencesViewModel(path);
        }

        /// <summary>
        /// Fills viewModel from existedViewModel's edit path, both path-kind flags and tree view
        /// model, in that order, then returns viewModel itself rather than a new object.
        /// </summary>
        public IReferencesViewModel GetReferences(IReferencesViewModel viewModel, IReferencesViewModel existedViewModel)
        {
            viewModel.EditPath = existedViewModel.EditPath;
            viewModel.IsPathRelative = existedViewModel.IsPathRelative;
            viewModel.IsPathAbsolute = existedViewModel.IsPathAbsolute;
            viewModel.TreeViewModel = existedViewModel.TreeViewModel;
            return viewModel;
        }

        public IPreferencesViewModel GetPreferences(PreferenceViewTabs initialTab)
        {
            return new Preferences.PreferencesViewModel(initialTab);
        }

        public IFormatNumberViewModel GetFormatNumber(Common.Regions.MathExpression.IMathExpressionRegion mathExpression)
        {
            return new MathExpression.FormatNumberViewModel(mathExpression);
        }

        public IMathExpressionPropertiesViewModel GetMathExpressionProperties(Common.Regions.MathExpression.IMathExpressionRegion mathExpression)
        {
            return new MathExpression.MathExpressionPropertiesViewMode(mathExpression);
        }

        public IOpenFileViewModel GetOpenFile()
        {
            return new OpenFileViewModel();
        }

        public ISaveFileViewModel GetSaveAsFile()
        {
            return new SaveAsFileViewModel();
        }

        public IFolderBrowserViewModel GetFolderBrowser()
        {
            return new FolderBrowserViewModel();
        }

        public IHyperlinkViewModel GetHyperlink(System.Uri hyperlink, bool isRelative)
        {
            return new HyperlinkViewModel(hyperlink, isRelative);
        }

        public IHeaderFooterViewModel GetHeaderFooter(Common.Surface.IPageHeaderFooter pageHeaderFooter)
        {
            return new HeaderFooterViewModel(pageHeaderFooter);
        }

        public IZoomViewModel GetZoom(int zoom)
        {
            return new ZoomViewModel(zoom);
        }

        public IFontViewModel GetFont()
        {
            return new FontViewModel();
        }

        public IPageSetupViewModel GetPageSetup(Common.Surface.IPaperModel paperModel)
        {
            return new PageSetupViewModel(paperModel);
        }

        public IVersioningDialogViewModel GetVersioningDialog()
        {
            return new VersioningDialogViewModel();
        }

        /// <summary>
        /// Both document-standard methods take the same document entity; the translation group
        /// method below is built from a title and a group name instead.
        /// </summary>
        public IDefaultDocumentStandardViewModel GetDefaultDocumentStandard(Common.Document.IDocumentEntity document)
        {
            return new Model.ViewModels.DocumentStandard.DefaultDocumentStandardViewModel(document);
        }

        public IEditTranslationGroupViewModel GetEditTranslationGroup(Common.Document.IDocumentEntity document)
        {
            return new Model.ViewModels.DocumentStandard.EditTranslationGroupViewModel(document);
        }

        public ITranslationGroupViewModel GetTranslationGroup(string viewTitle, string groupName)
        {
            return new Model.ViewModels.DocumentStandard.TranslationGroupViewModel(viewTitle, groupName);
        }
    }
}
