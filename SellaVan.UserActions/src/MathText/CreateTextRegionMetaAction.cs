/*
 * Builds undoable actions that put a text region on a canvas, either with given starting text or
 * none, and that turn a math expression into such a region. CreateTextRegionMetaAction runs the
 * inner CreateTextRegionAction and then records the new region's position. MathToTextMetaAction
 * reuses it and swaps the new text region into the expression's place. The factory hands out
 * CreateTextRegionMetaAction through ICreateTextRegionActionFactory. UndoRedoTextAction forwards
 * undo and redo to the text region that was active when it was built.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories;
using SellaVan.Common.Actions.Interfaces;
using SellaVan.Common.Factories;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Look;
using SellaVan.UserActions.Actions.Abstract;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.MoveAndResize;
using SellaVan.UserActions.Actions.MoveAndResize.Helpers;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.Actions.Selection;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathText
{
	public class CreateTextRegionMetaAction : MetaUserAction, ICreateTextRegionMetaAction
	{
		/// <summary>
		/// Set only in BuildAlgorithm; callers such as MathToTextMetaAction read it after building
		/// to reach the new region.
		/// </summary>
		public ITextRegion TextRegion { get; private set; }

		private ICanvasSurface Canvas { get; set; }
		private string DefaultText { get; set; }
		private ILook Look { get; set; }

		public CreateTextRegionMetaAction(ICanvasSurface canvas, string defaultText, ILook look)
		{
			Canvas = canvas;
			DefaultText = defaultText;
			Look = look;
		}

		/// <summary>
		/// Leaves DefaultText null, and that null is passed unchanged to InitializeText.
		/// </summary>
		public CreateTextRegionMetaAction(ICanvasSurface canvas, ILook look)
		{
			Canvas = canvas;
			Look = look;
		}

		protected override void BuildAlgorithm()
		{
			TextRegion = BuildAction(new CreateTextRegionAction(Canvas, DefaultText, Look)).TextRegion;
			// Stores the position of just the new region, so it must run after the region has been
			// created.
			BuildAction(new StoreRegionsPositionsAction(Canvas, new[] {TextRegion}));
		}
	}

	internal class CreateTextRegionAction : MetaUserAction
	{
		public ITextRegion TextRegion { get; private set; }

		private ICanvasSurface Canvas { get; set; }
		private string DefaultText { get; set; }
		private ILook Look { get; set; }

		public CreateTextRegionAction(ICanvasSurface canvas, string defaultText, ILook look)
		{
			Canvas = canvas;
			DefaultText = defaultText;
			Look = look;
		}

		protected override void BuildAlgorithm()
		{
			TextRegion = FactoryLibrary.Factory<IRegionFactory>().TextRegion(Canvas.Document.DocumentTranslation, Look);

			// The default style is applied before the region joins the canvas.
			Canvas.StyleManager.SetTextDefaultStyle(TextRegion);

			// Adding comes before UpdateLayout and InitializeText, so the content is laid out on
			// the canvas before any text goes in.
			BuildAction(new AddRegionAction(Canvas, TextRegion));
			TextRegion.Content.UpdateLayout();
			TextRegion.InitializeText(DefaultText);
			// Puts the caret after the inserted text, so typing continues at its end.
			TextRegion.CaretPosition = TextRegion.Document.ContentEnd;
		}
	}

	/// <summary>
	/// Create text region mete action factory.
	/// </summary>
	[FactoryAttribute(typeof (ICreateTextRegionActionFactory))]
	public class CreateTextRegionMetaActionFactory : ICreateTextRegionActionFactory
	{
		#region ICreateTextRegionActionFactory Members

		public ICreateTextRegionMetaAction New(ICanvasSurface canvas, string defaultText, ILook look)
		{
			return new CreateTextRegionMetaAction(canvas, defaultText, look);
		}

		public ICreateTextRegionMetaAction New(ICanvasSurface canvas, ILook look)
		{
			return new CreateTextRegionMetaAction(canvas, look);
		}

		#endregion
	}

	/// <summary>
	/// Action that creates text region from math expression region.
	/// </summary>
	public class MathToTextMetaAction : MetaUserAction
	{
		private ICanvasSurface Canvas { get; set; }
		private IMathExpressionRegion MathExpression { get; set; }

		/// <summary>
		/// Action that creates text region from math expression region.
		/// </summary>
		/// <param name="canvas">Current canvas(area).</param>
		/// <param name="mathExpression">Math expression that will be converted.</param>
		public MathToTextMetaAction(ICanvasSurface canvas, IMathExpressionRegion mathExpression)
		{
			Canvas = canvas;
			MathExpression = mathExpression;
		}

		protected override void BuildAlgorithm()
		{
			// Expects the expression's first token to be an ITextToken; its text becomes the new
			// region's content.
			string text = ((ITextToken) MathExpression.TokenContainer.Tokens.First).GetText();

			// Appends one space, e.g. "abc" becomes "abc "; the caret is later placed after it.
			text = text + ' ';

			BuildAction(new ConfirmSelectionAction(Canvas));

			ITextRegion textRegion = BuildAction(new CreateTextRegionMetaAction(Canvas, text, MathExpression.Look)).
				TextRegion;

			// Positions the new region while the math expression is still on the canvas; the
			// second delegate is empty.
			BuildAction(new AbstractAction(
			            	() => RegionsPositionsHelper.MoveToSamePosition(Canvas, Canvas.CrossCursor.Parent, textRegion,
			            	                                                MathExpression),
			            	() => { }));

			BuildAction(new SetActiveRegionAction(Canvas, textRegion));
			// Deletion comes last, after the position has been taken from the expression and the
			// new region made active.
			BuildAction(new DeleteRegionsAction(Canvas, new[] {MathExpression}));
		}
	}

	/// <summary>
	/// Do is empty; Undo and Redo call straight into the text region captured at construction.
	/// </summary>
	public class UndoRedoTextAction : IUndoableAction
	{
		private ITextRegion textRegion;

		public UndoRedoTextAction(ICanvasSurface canvas)
		{
			// Holds the active region only if it is an ITextRegion; otherwise the field is null.
			textRegion = canvas.ActiveRegion as ITextRegion;
		}

		#region IUndoableAction Members

		public void Do()
		{
		}

		public void Undo()
		{
			textRegion.Undo();
		}

		public void Redo()
		{
			textRegion.Redo();
		}

		#endregion
	}
}
