/*
 * Declares empty region token kinds for programming and drawing regions; only the block token is a
 * container token, and the rest are plain region tokens.
 */
namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IBlockRegionToken : IContainerRegionToken
    {
    }

    public interface IElseRegionToken : IRegionToken
    {
    }

    public interface IEndIfRegionToken : IRegionToken
    {
    }

    public interface INextRegionToken : IRegionToken
    {
    }

    public interface IExitForRegionToken : IRegionToken
    {
    }

    public interface IDrawingEndRegionToken : IRegionToken
    {
    }
}
