using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.UserActions.Actions.MathText;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// Command that handles the spacebar keypress into the editing line.
    /// </summary>
    internal class SpacebarCommand : ISpacebarCommand
    {
        /// <summary>
        /// Execeutes the spacebar handling algorithm.
        /// </summary>
        public void Execute()
        {
            ICanvasSurface canvas = MathExpressionHelper.CanvasSurface;
            var expression = MathExpressionHelper.MathExpression;

            // Check if the string is empty. if yes => change to text region
            if (expression.TokenContainer.Count == 1 && expression.TokenContainer.Tokens.First is ITextToken && !(expression.Parent is IProgrammingRegion) && !(expression.Parent is IMathControlContainerRegion) && !(expression.Parent is IGiveFocusToChild)) 
            {
                canvas.Document.History.Do(new MathToTextMetaAction(canvas, expression));
            }
            else
            {
                new SpacebarAction(expression).Do();
            }
        }
    }
}
