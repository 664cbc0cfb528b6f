/*
 * Undoable change of a math expression's result format. Do records the current format and then
 * applies the new one through Redo, so Undo puts back whatever format was in place when Do first
 * ran.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class SetResultFormatAction : ExpressionAction
    {
        private IResultFormat oldFormat;
        private IResultFormat newFormat;

        public SetResultFormatAction(IMathExpressionRegion expression, IResultFormat resultFormat)
            : base(expression)
        {
            newFormat = resultFormat;
        }

        public override void Do()
        {
            oldFormat = Expression.ResultFormat;
            Redo();
        }

        public override void Undo()
        {
            Expression.ResultFormat = oldFormat;
        }

        public override void Redo()
        {
            Expression.ResultFormat = newFormat;
        }
    }
}
