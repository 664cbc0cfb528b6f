/*
 * Connects a math expression region to calculation. At construction it takes the region's token
 * container and builder, and SetResult writes the computed result straight back onto the region.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.RegionTokens;

namespace SellaVan.Document.Model.Regions.RegionTokens
{
    public class MathExpressionToken : RegionToken, IMathExpressionToken
    {

        private readonly IMathExpressionRegion region;

        public MathExpressionToken(IMathExpressionRegion region) : base(region)
        {
            // The container and builder are read once, here, so the token holds the references the
            // region had when the token was made.
            TokenContainer = region.TokenContainer; 
            TokenBuilder = region.Create;
            this.region = region;
        }

        public ILinearContainerToken TokenContainer { get; private set; }

        public ITokenBuilder TokenBuilder { get; private set; }

        /// <summary>
        /// The token keeps no result of its own; the region's Result receives it.
        /// </summary>
        public void SetResult(IMathToken mathToken)
        {
            region.Result = mathToken;
        }

    }
}
