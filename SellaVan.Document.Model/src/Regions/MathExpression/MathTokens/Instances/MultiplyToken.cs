/*
 * Leaf token whose only state is MultiplyType, which starts as WithoutMark and can be changed by
 * callers. DoubleToken's scientific layout uses it with that default.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class MultiplyToken : MathToken, IMultiplyToken
    {
        public MultiplyToken(IExpressionManager manager)
            : base(manager)
        {
            MultiplyType = MultiplyTypeEnum.WithoutMark;
        }


        public MultiplyTypeEnum MultiplyType
        {
            get;
            set;
        }
    }
}
