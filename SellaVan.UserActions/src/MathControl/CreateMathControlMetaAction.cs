/*
 * A composite undoable step that creates a math control. It first applies the control's property
 * step, then adds the container region, stores its position, and makes it active. For a text box
 * that does not assign to a variable, it also renames the container's variable to a generated
 * unique name.
 */
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserActions.Actions.MoveAndResize;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathControl
{
    public class CreateMathControlMetaAction : MetaUserAction
    {
        private ICanvasSurface Canvas { get; set; }
        readonly IMathControlContainerRegion containerRegion;
        readonly ISetControlProperties properties;

        public CreateMathControlMetaAction(ICanvasSurface canvas, IMathControlContainerRegion containerRegion, ISetControlProperties properties)
        {
            this.containerRegion = containerRegion;
            this.properties = properties;
            this.Canvas = canvas;
        }

        protected override void BuildAlgorithm()
        {
            // Properties are applied before the container is added, so it enters the canvas
            // already configured.
            BuildAction(properties);
            BuildAction(new AddRegionAction(Canvas, containerRegion));
            BuildAction(new StoreRegionsPositionsAction(Canvas, new[] { containerRegion }));
            BuildAction(new SetActiveRegionAction(Canvas, containerRegion));

            if (containerRegion.InnerControl is ITextBoxRegion && !(containerRegion.InnerControl as ITextBoxRegion).AssignToVariable)
            {
                // The name is "s" followed by a new GUID. It replaces the variable's first token
                // directly during building, not as a built step.
                var textToken = containerRegion.Variable.Create.Get<Common.Regions.MathExpression.MathTokens.Factories.ITextTokenFactory>().New(@"s" + System.Guid.NewGuid().ToString());
                containerRegion.Variable.TokenContainer.Replace(containerRegion.Variable.TokenContainer.Tokens.First, textToken);
            }
        }
    }
}
