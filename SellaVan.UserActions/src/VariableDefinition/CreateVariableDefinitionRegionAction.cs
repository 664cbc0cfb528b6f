/*
 * Creates an empty variable definition region around a new math expression region and makes it the
 * canvas's active region. The canvas look is copied and the default style applied before the
 * region is added, so it enters the canvas already styled; activation follows the add.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.VariableDefinition;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Look;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.VariableDefinition
{
	/// <summary>
	/// Action that creates variable definition region.
	/// </summary>
	public class CreateVariableDefinitionRegionAction : MetaUserAction
	{
		private ICanvasSurface Canvas { get; set; }

		/// <summary>
		/// Action that creates variable definition region.
		/// </summary>
		/// <param name="canvas">Current canvas(area).</param>
		public CreateVariableDefinitionRegionAction(ICanvasSurface canvas)
		{
			Canvas = canvas;
		}

		protected override void BuildAlgorithm()
		{
			IVariableDefinitionRegion regionVariableDefinition = FactoryLibrary.Factory<IRegionFactory>().DefineVariableRegion(FactoryLibrary.Factory<IRegionFactory>().MathExpressionRegion());

			LookHelper.CopyLook(Canvas.Look, regionVariableDefinition.Look);

			Canvas.StyleManager.SetDefaultStyle(regionVariableDefinition);

			// Adding and activating are separate built steps, in that order.
			BuildAction(new AddRegionAction(Canvas, regionVariableDefinition));
			BuildAction(new SetActiveRegionAction(Canvas, regionVariableDefinition));
		}
	}
}
