/*
 * Declares the factory for the actions behind a region's context menu. Most methods take the one
 * region the menu concerns and return an action interface typed for that job. The line dialog
 * methods take no region. The connect and disconnect methods take a set of regions and a document.
 */
using System.Collections.Generic;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.Reference;

namespace SellaVan.Common.Actions.Factories.Menu
{
    public interface IContextMenuActionFactory : IActionFactory
    {
        IUpdateDrawingPropertiesAction UpdateDrawingProperties(IDrawingRegion drawingRegion);

        IUpdateCheckBoxPropertiesAction UpdateCheckBoxProperties(ICheckBoxRegion checkBoxRegion);

        IUpdateListBoxPropertiesAction UpdateListBoxProperties(IListBoxRegion listBoxRegion);

        IUpdateRadioButtonGroupPropertiesAction UpdateRadioButtonGroupProperties(
            IRadioButtonGroupRegion radioButtonGroupRegion);

        IUpdateTextBoxPropertiesAction UpdateTextBoxProperties(ITextBoxRegion textBoxRegion);

        IShowBlockLockViewAction ShowBlockLockView(IBlockRegion blockRegion);

        IShowBlockUnlockViewAction ShowBlockUnlockView(IBlockRegion blockRegion);

        IShowBlockPropertiesViewAction ShowBlockPropertiesView(IBlockRegion blockRegion);

        IInsertLinesDialogAction InsertLinesDialog();

        /// <summary>
        /// DeleteLinesDialog is the only dialog method here with an argument, an int upper bound
        /// named maxDeleteLines; InsertLinesDialog takes none.
        /// </summary>
        IDeleteLinesDialogAction DeleteLinesDialog(int maxDeleteLines);

        IUpdateReferencesAction UpdateReferences(IReferenceRegion referenceRegion);

        IShowFormatNumberAction ShowFormatNumber(IMathExpressionRegion mathExpression);

        /// <summary>
        /// Unlike its neighbours this returns the plain IAction, so callers get no type-specific
        /// members from the result.
        /// </summary>
        IAction ShowMathExpressionProperties(IMathExpressionRegion mathExpression);

        /// <summary>
        /// ConnectRegions and DisconnectRegions take a sequence of regions plus a document, unlike
        /// the single-region methods above.
        /// </summary>
        IConnectRegionsAction ConnectRegions(IEnumerable<IRegion> regions, IDocumentEntity document);

        IDisconnectRegionsAction DisconnectRegions(IEnumerable<IRegion> regions, IDocumentEntity document);
    }
}
