/*
 * Orders regions by top edge alone. Each location comes from the region's parent manager and is
 * relative to that parent, and equal tops compare as 0.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Regions.Comparers {
	public class RegionComparerByTop : IComparer<IRegion> {
		public int Compare(IRegion region1, IRegion region2) {
			var region1Location = Surface.ContainerManagerUtils.GetLocation(region1);
			var region2Location = Surface.ContainerManagerUtils.GetLocation(region2);
			if (region1Location.Y > region2Location.Y) {
				return 1;
			}
			if (region1Location.Y < region2Location.Y) {
				return -1;
			}
			return 0;
		}
	}
}
