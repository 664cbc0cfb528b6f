/*
 * Container with two child slots created in the constructor: index 0 is read as Variable and index
 * 1 as Column.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class ColumnToken : StaticContainerToken, IColumnToken
    {
        public ColumnToken(IExpressionManager manager)
            : base(manager)
        {
            // Add order fixes the slots, and each starts as a TextToken made without text.
            Tokens.Add(new TextToken(Manager));
            Tokens.Add(new TextToken(Manager));
        }


        public IMathToken Variable
        {
            get { return Tokens[0]; }
        }

        public IMathToken Column
        {
            get { return Tokens[1]; }
        }
    }
}
