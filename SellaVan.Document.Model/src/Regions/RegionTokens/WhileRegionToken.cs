/*
 * Turns a while region into a container token whose first child is its loop condition, readable
 * only through the explicit IWhileRegionToken.Condition.
 */
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Regions.RegionTokens;

namespace SellaVan.Document.Model.Regions.RegionTokens
{
    public class WhileRegionToken : ContainerRegionToken, IWhileRegionToken
    {
        public WhileRegionToken(IWhileRegion region) : base(region)
        {
            Tokens.Add(new MathExpressionToken(region.Condition));      
        }


        IMathExpressionToken IWhileRegionToken.Condition
        {
            get
            {
                return Tokens[0] as MathExpressionToken;
            }
        }
    }
}
