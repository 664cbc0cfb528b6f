/*
 * Turns a variable definition region into a container token that holds one child: the expression
 * token for its definition.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.RegionTokens;
using SellaVan.Common.Regions.VariableDefinition;

namespace SellaVan.Document.Model.Regions.RegionTokens
{
    public class VariableDefinitionRegionToken : ContainerRegionToken, IVariableDefinitionToken
    {
        public VariableDefinitionRegionToken(IVariableDefinitionRegion region) : base(region)
        {
            // This must be the first token added, because VariableDefinition reads it back from
            // Tokens[0].
            Tokens.Add(new MathExpressionToken(region.VariableDefinition));
        }

        public IMathExpressionToken VariableDefinition
        {
            get
            {
                return Tokens[0] as MathExpressionToken;
            }
        }
    }
}
