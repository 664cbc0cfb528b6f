/*
 * Builds, as one sequence of sub-actions, the insertion of a string token at the editing line of
 * the active math expression. When the active region is not a math expression, a new one is
 * created and made active first. Text is split at the editing line, the editing-line tokens are
 * wrapped in a linear container, the string token is inserted with its neighbouring tokens added,
 * and the editing line ends inside the string.
 */
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression
{
    /// <summary>
    /// Inserts a string token at the editing line and moves the editing line into it.
    /// </summary>
    public class CreateStringAction : MetaUserAction
    {
        public CreateStringAction(ICanvasSurface canvas)
        {
            Canvas = canvas;
        }

        private ICanvasSurface Canvas { get; set; }

        protected override void BuildAlgorithm()
        {
            var expression = Canvas.ActiveRegion as IMathExpressionRegion;

            if (expression == null)
            {
                // The new expression is read from the sub-action that BuildAction returns.
                expression = BuildAction(new CreateNewExpressionMetaAction(Canvas)).MathExpression;
                BuildAction(new SetActiveRegionAction(Canvas, expression));
            }

            BuildAction(new StoreEditingLineAction(expression));

            BuildAction(new SplitTextTokens(expression,
                                            expression.EditingLine.Tokens.ToArray(),
                                            expression.EditingLine.InfixPosition));

            BuildAction(new AddLinearContainer(expression, expression.EditingLine.Tokens.ToArray()));

            var result = expression.Create.Get<IStringTokenFactory>().New();

            BuildAction(new InsertToken(expression, result));

            // If the insertion leaves the editing line on a single empty text token, that token is
            // removed so no empty text remains beside the string.
            if (expression.EditingLine.Tokens.Count == 1 &&
                expression.EditingLine.Tokens[0] is ITextToken &&
                ((ITextToken)expression.EditingLine.Tokens[0]).Tokens.Count == 0)
            {
                BuildAction(new DeleteToken(expression, expression.EditingLine.Tokens[0], expression.EditingLine.InfixPosition));
            }

            BuildAction(new AddPreviousNextTokens(expression, result));

            // The editing line is moved into the string's content directly, between the two
            // StoreEditingLineAction steps.
            expression.EditingLine.SetEditingLineTokens(result.String, true);

            BuildAction(new StoreEditingLineAction(expression));

            if (expression.Result != null)
            {
                expression.Result = expression.Create.Get<ITextTokenFactory>().New();
            }

            // The message is cleared directly while the algorithm is built, not as a sub-action.
            Canvas.CoreMessageProvider.ClearMessage(expression);
        }
    }
}
