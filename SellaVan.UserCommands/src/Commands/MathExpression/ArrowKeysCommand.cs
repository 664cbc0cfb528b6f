using System.Windows;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserActions.History;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// Command for handling arrow keys.
    /// </summary>
    internal class ArrowKeysCommand : IArrowKeysCommand
    {
        /// <summary>Gets the canvas of the active document.</summary>
        private ICanvasSurface Canvas
        {
            get { return MathExpressionHelper.CanvasSurface; }
        }

        /// <summary>
        /// Gets the region on which this instance operates.
        /// </summary>
        public IMathExpressionRegion Expression
        {
            get { return MathExpressionHelper.MathExpression; }
        }

        /// <summary>
        /// Executes a command with a given action.
        /// </summary>
        /// <param name="key">The code for executed key.</param>
        public void Execute(ArrowKeys key)
        {
            switch (key)
            {
                case ArrowKeys.Left:
                    new LeftArrowKeyAction(Expression).Do();
                    break;
                case ArrowKeys.Right:
                    new RightArrowKeyAction(Expression).Do();
                    break;
                case ArrowKeys.Up:
                    new UpArrowKeyAction(Expression).Do();
                    break;
                case ArrowKeys.Down:
                    new DownArrowKeyAction(Expression).Do();
                    break;
                case ArrowKeys.Home:
                    new HomeArrowKeyAction(Expression).Do();
                    break;
                case ArrowKeys.End:
                    new EndArrowKeyAction(Expression).Do();
                    break;
                default:
                    break;
            }
        }
    }
}
