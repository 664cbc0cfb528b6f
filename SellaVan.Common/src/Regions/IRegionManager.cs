/*
 * Document-level region queries and moves: finding the container at a location, and moving a
 * region to a point or by a vector. It also gives absolute locations for one region or a set, and
 * finds a region by local id. Further checks ask whether a region is locked, not copyable, inside
 * a reference, or inside a collapsed block.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions
{
    public interface IRegionManager
    {
        IRegionContainer GetContainerAtLocation(IRegion region, Point location);
        void Move(IRegion region, Point location);

		void MoveBy(IRegion region, Vector delta);
        
        Point GetAbsoluteLocation(IRegion region);
        Point GetAbsoluteLocation(IEnumerable<IRegion> regions);
        
        bool IsLocked(IRegion region);
        bool IsNotCopyable(IRegion region);

        bool IsInReference(IRegion region);

        bool IsRegionInCollapsedBlock(IRegion region);

		IRegion FindRegion(Guid localId);
    }
}
