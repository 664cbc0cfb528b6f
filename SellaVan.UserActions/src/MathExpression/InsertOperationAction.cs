/*
 * Maps one Operation value to the matching expression action and runs it on the active math
 * expression, creating and activating a new expression first if the active region is not one.
 * After the chosen action runs through BuildAction, an existing result is replaced by a new text
 * token and the canvas message for the expression is cleared. Each listed case builds exactly one
 * action over the same expression, and the action classes do the token work themselves.
 */
using System;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.MathExpression.Operations;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class InsertOperationAction : MetaUserAction
    {
        /// <summary>
        /// Both fields are set once in the constructor: canvas supplies the active region and the
        /// message provider, and operation selects the switch case.
        /// </summary>
        private readonly ICanvasSurface canvas;
        private readonly Operation operation;

        public InsertOperationAction(ICanvasSurface canvas, Operation operation)
        {
            this.canvas = canvas;
            this.operation = operation;
        }

        protected override void BuildAlgorithm()
        {
            var expression = canvas.ActiveRegion as IMathExpressionRegion;

            // A missing or non-expression active region leads to a new expression, which is made
            // active before the operation is applied, so the operation then works on that new
            // expression.
            if (expression == null)
            {
                var newExpression = BuildAction(new CreateNewExpressionMetaAction(canvas));
                expression = newExpression.MathExpression;

                BuildAction(new SetActiveRegionAction(canvas, expression));
            }

            // No initial value is needed: every case assigns action and the default throws, so the
            // compiler sees it assigned before BuildAction.
            IUndoableAction action;

            switch (operation)
            {
                // Cases only choose an action class and pass the expression; nothing in the switch
                // changes the expression itself.
                case Operation.Plus:
                    action = new PlusAction(expression);
                    break;
                case Operation.Minus:
                    action = new MinusAction(expression);
                    break;
                case Operation.Comma:
                    action = new CommaAction(expression);
                    break;
                case Operation.Multiplication:
                    action = new MultiplyAction(expression);
                    break;
                case Operation.Division:
                    action = new DivideAction(expression);
                    break;
                case Operation.Optional:
                    action = new InsertOptionalParameterAction(expression);
                    break;
                // The pairing follows this table, not matching names: Power builds IndexAction,
                // while Exponent just below builds PowerAction.
                case Operation.Power:
                    action = new IndexAction(expression);
                    break;
                case Operation.Exponent:
                    action = new PowerAction(expression);
                    break;
                case Operation.Assignment:
                    action = new AssignmentAction(expression);
                    break;
                case Operation.GlobalAssignment:
                    action = new GlobalAssignmentAction(expression);
                    break;
                case Operation.Evaluation:
                    action = new EvaluationAction(expression);
                    break;
                case Operation.OpenBracket:
                    action = new OpenBracketAction(expression);
                    break;
                case Operation.CloseBracket:
                    action = new CloseBracketAction(expression);
                    break;
                // SquareRoot and NthRoot each get their own class, and Square further down is
                // separate from both.
                case Operation.SquareRoot:
                    action = new SquareRootAction(expression);
                    break;
                case Operation.NthRoot:
                    action = new NthRootAction(expression);
                    break;
                // The relational and logical cases build classes from RelationalOperations.cs; all
                // but LogicalNot insert a binary operation token, while NotAction inserts a unary
                // one.
                case Operation.EqualTo:
                    action = new EqualToAction(expression);
                    break;
                case Operation.LessThan:
                    action = new LessThanAction(expression);
                    break;
                case Operation.GreaterThan:
                    action = new GreaterThanAction(expression);
                    break;
                case Operation.LessThanOrEqualTo:
                    action = new LessThanOrEqualToAction(expression);
                    break;
                case Operation.GreaterThanOrEqualTo:
                    action = new GreaterThanOrEqualToAction(expression);
                    break;
                case Operation.NotEqualTo:
                    action = new NotEqualToAction(expression);
                    break;
                case Operation.LogicalNot:
                    action = new NotAction(expression);
                    break;
                case Operation.LogicalAnd:
                    action = new AndAction(expression);
                    break;
                case Operation.LogicalOr:
                    action = new OrAction(expression);
                    break;
                case Operation.LogicalXor:
                    action = new XorAction(expression);
                    break;
                case Operation.PlusWithLineBreak:
                    action = new PlusWithLineBreakAction(expression);
                    break;
                case Operation.Square:
                    action = new SquareAction(expression);
                    break;
                // Mod builds ModuleAction, whose name differs from the enum member.
                case Operation.Mod:
                    action = new ModuleAction(expression);
                    break;
                case Operation.Exp:
                    action = new ExponentialAction(expression);
                    break;
                case Operation.Log:
                    action = new LogarithmAction(expression);
                    break;
                case Operation.Ln:
                    action = new NaturalLogarithmAction(expression);
                    break;
                case Operation.Sin:
                    action = new SineAction(expression);
                    break;
                case Operation.Cos:
                    action = new CosineAction(expression);
                    break;
                case Operation.Tan:
                    action = new TangentAction(expression);
                    break;
                case Operation.ArcSin:
                    action = new InverseSineAction(expression);
                    break;
                case Operation.ArcCos:
                    action = new InverseCosineAction(expression);
                    break;
                case Operation.ArcTan:
                    action = new InverseTangentAction(expression);
                    break;
                case Operation.Parentheses:
                    action = new ParenthesesAction(expression);
                    break;
                case Operation.Inverse:
                    action = new InverseAction(expression);
                    break;
                case Operation.Maximum:
                    action = new MaximumAction(expression);
                    break;
                case Operation.Minimum:
                    action = new MinimumAction(expression);
                    break;
                case Operation.Ceil:
                    action = new CeilAction(expression);
                    break;
                case Operation.Floor:
                    action = new FloorAction(expression);
                    break;
                case Operation.Sum:
                    action = new SumAction(expression);
                    break;
                case Operation.Product:
                    action = new ProductAction(expression);
                    break;
                case Operation.Column:
                    action = new ColumnAction(expression);
                    break;
                case Operation.LocalAssignment:
                    action = new LocalAssignmentAction(expression);
                    break;
                default:
                    // Any Operation value without a case, including one added to the enum later,
                    // ends here; the message includes the value through string concatenation, and
                    // nothing has been applied to the expression yet except the possible creation
                    // of a new one.
                    throw new InvalidOperationException("unknown operation " + operation);
            }

            // The chosen action runs only once the expression exists, whether it was the active
            // region or newly created.
            BuildAction(action);

            // Only an existing result is touched: a null Result stays null, while a set one is
            // swapped for a new text token created by the expression's ITextTokenFactory.
            if (expression.Result != null)
            {
                expression.Result = expression.Create.Get<ITextTokenFactory>().New();
            }

            // Runs after the action and the result reset; an exception thrown from the switch
            // skips it.
            canvas.CoreMessageProvider.ClearMessage(expression);
        }
    }
}
