/*
 * Inserts a matrix token of Rows by Columns into the active math expression, first creating and
 * activating a new expression when the active region is not one. The steps run in a fixed order
 * through BuildAction: save the editing line, split text tokens at the infix position, wrap the
 * line in a linear container, insert the matrix, drop a lone empty text token, link neighbours,
 * then move the editing position from the matrix and save the line again.
 */
using System.Linq;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class InsertMatriceAction : MetaUserAction
    {
        #region Constructor

        /// <summary>
        /// Rows and columns are stored unchecked and reach the matrix factory exactly as given.
        /// </summary>
        public InsertMatriceAction(ICanvasSurface canvas, int rows, int columns)
        {
            Canvas = canvas;
            Rows = rows;
            Columns = columns;
        }

        #endregion  

        private ICanvasSurface Canvas { get; set; }

        private int Rows { get; set; }

        private int Columns { get; set; }

        #region MetaUserAction members

        protected override void BuildAlgorithm()
        {
            var expression = Canvas.ActiveRegion as IMathExpressionRegion;

            if (expression == null)
            {
                var newExpression = BuildAction(new CreateNewExpressionMetaAction(Canvas));
                expression = newExpression.MathExpression;

                BuildAction(new SetActiveRegionAction(Canvas, expression));
            }

            #region Store the current expression in history

            BuildAction(new StoreEditingLineAction(expression));

            #endregion

            #region Split tokens to be nested

            // ToArray hands the helper a copied array, so later changes to the token list do not
            // alter the array it works from.
            BuildAction(new SplitTextTokens(expression,
                                            expression.EditingLine.Tokens.ToArray(),
                                            expression.EditingLine.InfixPosition));

            #endregion

            #region Wrap into linear container

            BuildAction(new AddLinearContainer(expression, expression.EditingLine.Tokens.ToArray()));

            #endregion

            //----------------------------------------------
            var result = expression.Create.Get<IMatriceTokenFactory>().New(Rows, Columns);

            BuildAction(new InsertToken(expression, result));

            // When the editing line ends up holding a single text token that has no tokens of its
            // own, that empty text token is deleted at the current infix position.
            if (expression.EditingLine.Tokens.Count == 1 &&
                expression.EditingLine.Tokens[0] is ITextToken &&
                ((ITextToken) expression.EditingLine.Tokens[0]).Tokens.Count == 0)
            {
                BuildAction(new DeleteToken(expression, expression.EditingLine.Tokens[0], expression.EditingLine.InfixPosition));
            }

            BuildAction(new AddPreviousNextTokens(expression, result));

            // NextToken starts from the matrix with infixPosition true and may change both; its
            // result becomes the editing position, set directly rather than through BuildAction,
            // and the following StoreEditingLineAction records that new state.
            bool infixPosition = true;
            var childToken = TokenNavigationUtils.NextToken(result, ref infixPosition);

            expression.EditingLine.SetEditingLineTokens(childToken, infixPosition);
            //----------------------------------------------

            BuildAction(new StoreEditingLineAction(expression));

            if (expression.Result != null)
            {
                expression.Result = expression.Create.Get<ITextTokenFactory>().New();
            }

            Canvas.CoreMessageProvider.ClearMessage(expression);
        }

        #endregion
    }
}
