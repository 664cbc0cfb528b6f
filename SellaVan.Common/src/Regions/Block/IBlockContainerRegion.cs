/*
 * Declares an empty block container region and a disposable region initializer.
 */
using System;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.Block
{
    public interface IBlockContainerRegion : IRegionContainer
    {
    }

    public interface IRegionInitializer : IDisposable
    {
    }
}
