/*
 * Container region token with two expression tokens, Variable and Condition.
 */
namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IIfWithAssignmentRegionToken : IContainerRegionToken
    {
        IMathExpressionToken Variable { get; }
        IMathExpressionToken Condition { get; }
    }
}
