/*
 * Single entry point, extending IFactory, that builds the dialog view models of this namespace and
 * its MathExpression sibling. Several methods come in pairs: an overload without arguments and one
 * taking an existing region of the matching kind. Others take what a dialog needs up front, such
 * as a line maximum, zoom value, paper model, document or hyperlink with its relative flag.
 * GetReferences has four overloads, including one taking a path and one taking two existing
 * references view models.
 */
using System;

using SellaVan.Common.Factories;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.ViewModel.Preferences;
using SellaVan.Common.Document;
using SellaVan.Common.Surface;
using SellaVan.Common.Events.Arguments;

namespace SellaVan.Common.ViewModel
{
    public interface IViewModelFactory : IFactory
    {
        IAboutViewModel GetAbout();

        IDrawingPropertiesViewModel GetDrawingProperties();

        IDrawingPropertiesViewModel GetDrawingProperties(IDrawingRegion drawingRegion);

        IListBoxViewModel GetListBox();

        IListBoxViewModel GetListBox(IListBoxRegion listBoxRegion);

        ICheckBoxViewModel GetCheckBox();

        ICheckBoxViewModel GetCheckBox(ICheckBoxRegion checkBoxRegion);

        ITextBoxViewModel GetTextBox();

        ITextBoxViewModel GetTextBox(ITextBoxRegion textBoxRegion);

        IRadioButtonGroupViewModel GetRadioButtonGroup();

        IRadioButtonGroupViewModel GetRadioButtonGroup(IRadioButtonGroupRegion radioButtonGroupRegion);

        IInsertLinesViewModel GetInsertLines();

        /// <summary>
        /// maxDeleteLines is an int, the same type as the get-only MaxDeleteLinesCount on the
        /// returned view model.
        /// </summary>
        IDeleteLinesViewModel GetDeleteLines(int maxDeleteLines);

        IArrayViewModel GetArray(IRegion activeRegion);

        IBlockLockViewModel GetBlockLock(IBlockRegion blockRegion);

        IBlockUnlockViewModel GetBlockUnlock(IBlockRegion blockRegion);

        IBlockPropertiesViewModel GetBlockProperties(IBlockRegion blockRegion);

        IReferencesViewModel GetReferences();

        IReferencesViewModel GetReferences(IReferenceRegion referenceRegion);

        IReferencesViewModel GetReferences(string path);

        IReferencesViewModel GetReferences(IReferencesViewModel viewModel, IReferencesViewModel existedViewModel);

        /// <summary>
        /// Takes a PreferenceViewTabs value while the result exposes its starting tab as the int
        /// InitialTabIndex; with default enum numbering General is 0 and DocumentStandard is 4.
        /// </summary>
        IPreferencesViewModel GetPreferences(PreferenceViewTabs initialTab);

        /// <summary>
        /// Return types are qualified with MathExpression because these interfaces live in the
        /// nested SellaVan.Common.ViewModel.MathExpression namespace, not in this one.
        /// </summary>
        MathExpression.IFormatNumberViewModel GetFormatNumber(IMathExpressionRegion mathExpression);

        MathExpression.IMathExpressionPropertiesViewModel GetMathExpressionProperties(IMathExpressionRegion mathExpression);

        IOpenFileViewModel GetOpenFile();

        ISaveFileViewModel GetSaveAsFile();

        IFolderBrowserViewModel GetFolderBrowser();

        IHyperlinkViewModel GetHyperlink(Uri hyperlink, bool isRelative);

        IHeaderFooterViewModel GetHeaderFooter(IPageHeaderFooter pageHeaderFooter);

        /// <summary>
        /// zoom is a plain int, the same type as IZoomViewModel.Zoom.
        /// </summary>
        IZoomViewModel GetZoom(int zoom);

        IFontViewModel GetFont();

        IPageSetupViewModel GetPageSetup(IPaperModel paperModel);

        IVersioningDialogViewModel GetVersioningDialog();

        IDefaultDocumentStandardViewModel GetDefaultDocumentStandard(IDocumentEntity document);

        IEditTranslationGroupViewModel GetEditTranslationGroup(IDocumentEntity document);

        /// <summary>
        /// Takes the title and group name directly, matching the get-only ViewTitle and settable
        /// GroupName of the result.
        /// </summary>
        ITranslationGroupViewModel GetTranslationGroup(string viewTitle, string groupName);
    }
}
