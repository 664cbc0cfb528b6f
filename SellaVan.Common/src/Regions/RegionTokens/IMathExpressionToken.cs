/*
 * Region token that wraps a linear container of math tokens along with a token builder, and
 * accepts a result math token through SetResult.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IMathExpressionToken : IRegionToken
    {
        ILinearContainerToken TokenContainer { get; }
        ITokenBuilder TokenBuilder { get; }

        void SetResult(IMathToken mathToken);
    }
}
