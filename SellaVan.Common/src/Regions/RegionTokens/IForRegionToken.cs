/*
 * Container region token that exposes Counter, Start, End and Step as separate expression tokens,
 * matching the members of IForRegion.
 */
namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IForRegionToken : IContainerRegionToken
    {
        IMathExpressionToken Counter { get; }
        IMathExpressionToken Start { get; }
        IMathExpressionToken End { get; }
        IMathExpressionToken Step { get; }
    }
}
