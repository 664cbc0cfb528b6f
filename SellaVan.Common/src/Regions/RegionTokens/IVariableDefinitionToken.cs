/*
 * Container region token that holds its VariableDefinition as an expression token.
 */
namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IVariableDefinitionToken : IContainerRegionToken
    {
        IMathExpressionToken VariableDefinition { get; }
    }
}
