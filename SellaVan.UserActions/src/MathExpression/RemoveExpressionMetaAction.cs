/*
 * Builds the removal of a math expression region. A result token that is alone, or alone after an
 * empty text token, is deleted first. Expressions under programming, math-control, drawing-begin
 * or variable-definition parents then stop. Otherwise, if the container is empty or holds one
 * empty text token, the canvas gets the active cursor and the expression itself is removed. The
 * conditions are evaluated while the algorithm is being built.
 */
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Surface;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.VariableDefinition;
using SellaVan.UserActions.Actions.CrossCursor;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression
{
    internal class RemoveExpressionMetaAction : MetaUserAction
    {
        private ICanvasSurface Canvas { get; set; }
        private IMathExpressionRegion Expression { get; set; }

        public RemoveExpressionMetaAction(ICanvasSurface canvas, IMathExpressionRegion expression)
        {
            this.Canvas = canvas;
            this.Expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            if (this.Expression.TokenContainer.Count == 1 &&
                this.Expression.TokenContainer.Tokens.First is IResultToken)
            {
                this.BuildAction(new DeleteResultAction(Expression));
            }

            if (this.Expression.TokenContainer.Count == 2 &&
                this.Expression.TokenContainer.Tokens.First is ITextToken &&
                (this.Expression.TokenContainer.Tokens.First as ITextToken).Count == 0 &&
                this.Expression.TokenContainer.Tokens.Last is IResultToken)
            {
                this.BuildAction(new DeleteResultAction(Expression));
            }

            // For these parent kinds, only the result deletion can happen; the region itself is
            // kept.
            if (this.Expression.Parent is IProgrammingContainerRegion ||
                this.Expression.Parent is IMathControlContainerRegion ||
                this.Expression.Parent is IDrawingBeginRegion ||
                this.Expression.Parent is IVariableDefinitionRegion)
            {
                return;
            }

            // && binds tighter than ||, so this is true for an empty container, or for a container
            // holding a single empty text token.
            if (this.Expression.TokenContainer.Count == 0 ||
                    this.Expression.TokenContainer.Count == 1 &&
                    this.Expression.TokenContainer.Tokens.First is ITextToken &&
                    (this.Expression.TokenContainer.Tokens.First as ITextToken).Count == 0)
            {
                this.BuildAction(new SetActiveCursorAction(Canvas));
                this.BuildAction(new RemoveExpressionAction(Expression));
            }
        }
    }
}
