/*
 * Region token that enumerates its child region tokens.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IContainerRegionToken : IRegionToken
    {
        IEnumerable<IRegionToken> Tokens { get; }
    }
}
