/*
 * Maps each context-menu command to a new action object over the region, regions or count it is
 * given, without running it; the caller invokes Do. The class carries FactoryAttribute for
 * IContextMenuActionFactory, the same interface it implements. Every method builds a fresh
 * instance, so the returned actions share no state.
 */
using System.Collections.Generic;
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories;
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Document;
using SellaVan.Common.Factories;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.Reference;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	[FactoryAttribute(typeof (IContextMenuActionFactory))]
	internal class ContextMenuActionFactory : IContextMenuActionFactory
	{
		#region IContextMenuActionFactory Members

		public IUpdateDrawingPropertiesAction UpdateDrawingProperties(IDrawingRegion drawingRegion)
		{
			return new UpdateDrawingPropertiesAction(drawingRegion);
		}

		public IUpdateCheckBoxPropertiesAction UpdateCheckBoxProperties(ICheckBoxRegion checkBoxRegion)
		{
			return new UpdateCheckBoxPropertiesAction(checkBoxRegion);
		}

		public IUpdateListBoxPropertiesAction UpdateListBoxProperties(IListBoxRegion listBoxRegion)
		{
			return new UpdateListBoxPropertiesAction(listBoxRegion);
		}

		public IUpdateRadioButtonGroupPropertiesAction UpdateRadioButtonGroupProperties(IRadioButtonGroupRegion radioButtonGroupRegion)
		{
			return new UpdateRadioButtonGroupPropertiesAction(radioButtonGroupRegion);
		}

		public IUpdateTextBoxPropertiesAction UpdateTextBoxProperties(ITextBoxRegion textBoxRegion)
		{
			return new UpdateTextBoxPropertiesAction(textBoxRegion);
		}

		public IShowBlockLockViewAction ShowBlockLockView(IBlockRegion blockRegion)
		{
			return new ShowBlockLockViewAction(blockRegion);
		}

		public IShowBlockUnlockViewAction ShowBlockUnlockView(IBlockRegion blockRegion)
		{
			return new ShowBlockUnlockViewAction(blockRegion);
		}

		public IShowBlockPropertiesViewAction ShowBlockPropertiesView(IBlockRegion blockRegion)
		{
			return new ShowBlockPropertiesViewAction(blockRegion);
		}

		public IInsertLinesDialogAction InsertLinesDialog()
		{
			return new InsertLinesDialogAction();
		}

		/// <summary>
		/// The limit is kept by the action and passed to the dialog's view model only when Do runs.
		/// </summary>
		public IDeleteLinesDialogAction DeleteLinesDialog(int maxDeleteLines)
		{
			return new DeleteLinesDialogAction(maxDeleteLines);
		}

		public IUpdateReferencesAction UpdateReferences(IReferenceRegion referenceRegion)
		{
			return new UpdateReferencesAction(referenceRegion);
		}

		/// <summary>
		/// Returns ShowFormatNumberViewAction; the interface and class names differ.
		/// </summary>
		public IShowFormatNumberAction ShowFormatNumber(IMathExpressionRegion mathExpression)
		{
			return new ShowFormatNumberViewAction(mathExpression);
		}

		/// <summary>
		/// Unlike the others, this one is typed only as IAction.
		/// </summary>
		public IAction ShowMathExpressionProperties(IMathExpressionRegion mathExpression)
		{
			return new ShowMathExpressionPropertiesViewAction(mathExpression);
		}

		/// <summary>
		/// Regions and document are passed through as given; any connecting is left to
		/// ConnectRegionsAction.
		/// </summary>
		public IConnectRegionsAction ConnectRegions(IEnumerable<IRegion> regions, IDocumentEntity document)
		{
			return new ConnectRegionsAction(regions, document);
		}

		public IDisconnectRegionsAction DisconnectRegions(IEnumerable<IRegion> regions, IDocumentEntity document)
		{
			return new DisconnectRegionsAction(regions, document);
		}

		#endregion
	}
}
