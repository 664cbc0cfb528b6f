/*
 * Turns an if region into a container token whose first child is its condition expression, exposed
 * typed and through IIfRegionToken.
 */
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Regions.RegionTokens;

namespace SellaVan.Document.Model.Regions.RegionTokens
{
    public class IfRegionToken : ContainerRegionToken, IIfRegionToken
    {
        public IfRegionToken(IIfRegion region) : base(region)
        {
            // The condition must be the first token, because Condition reads it from Tokens[0].
            Tokens.Add(new MathExpressionToken(region.Condition)); 
        }

        IMathExpressionToken IIfRegionToken.Condition
        {
            get {
                return Condition;
            }
        } 

        public MathExpressionToken Condition
        {
            get { return Tokens[0] as MathExpressionToken; }
        }


    }
}
