/*
 * Container region token whose DrawingName is held as an expression token.
 */
namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IDrawingBeginRegionToken : IContainerRegionToken, IRegionToken
    {
        IMathExpressionToken DrawingName { get; }
    }
}
