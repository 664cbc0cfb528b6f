/*
 * Geometry helpers for regions: a location comes from the parent's manager and a size from the
 * content's desired size. The expand routine moves regions below a line down, grows the container,
 * and repeats in each parent with the line converted into that parent's coordinates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Surface {
	public static class ContainerManagerUtils {

		public static Point GetLocation(this IRegion region) {
			// Needs a non-null Parent; the result is relative to that parent.
			return region.Parent.Manager.GetLocation(region);
		}

		public static Rect GetBounds(this IRegion region) {
			return new Rect(GetLocation(region), GetSize(region));
		}

		public static Size GetSize(this IRegion region) {
			return region.Content.DesiredSize;
		}

		public static void SetLocation(this IRegion region, Point location) {
			region.Parent.Manager.SetLocation(region, location);
		}

		public static Point GetLocation(IEnumerable<IRegion> regions) {
			return GetBounds(regions).Location;
		}

		public static Rect GetBounds(IEnumerable<IRegion> regions) {
			// An empty collection gives a zero rectangle at the origin.
			if (regions.Count() == 0) {
				return new Rect();
			}
			var minPoint = new Point(double.MaxValue, double.MaxValue);
			// The maximum starts at 0, so the far corner is never below 0. For example, regions at
			// (10,20) of size 30x5 and at (5,40) of size 10x10 give Rect(5,20,35,30).
			var maxPoint = new Point(0, 0);
			foreach (var region in regions) {
				var regionLocation = GetLocation(region);
				if (minPoint.X > regionLocation.X) {
					minPoint.X = regionLocation.X;
				}
				if (minPoint.Y > regionLocation.Y) {
					minPoint.Y = regionLocation.Y;
				}
				var regionSize = GetSize(region);
				regionLocation.Offset(regionSize.Width, regionSize.Height);
				if (maxPoint.X < regionLocation.X) {
					maxPoint.X = regionLocation.X;
				}
				if (maxPoint.Y < regionLocation.Y) {
					maxPoint.Y = regionLocation.Y;
				}
			}
			return new Rect(minPoint, maxPoint);
		}


		public static void ExpandContainer(IStaticRegionContainer innerContainer, double topOffset, double insertPoints) {
			ExpandContainerInternal(innerContainer, topOffset, insertPoints, false);
		}

		public static void ExpandNonCollapsedContainer(IStaticRegionContainer innerContainer, double topOffset, double insertPoints) {
			ExpandContainerInternal(innerContainer, topOffset, insertPoints, true);
		}

		private static void ExpandContainerInternal(IStaticRegionContainer innerContainer, double topOffset, double insertPoints, bool checkCollapsed) {
			// With checkCollapsed, a collapsed block ends the walk here, so neither it nor any
			// container above it is changed.
			if (checkCollapsed && (innerContainer is Regions.Block.IBlockRegion && (innerContainer as Regions.Block.IBlockRegion).Collapsed)) {
				return;
			}
			// The test is strictly greater than topOffset, so a region whose top sits exactly on
			// the line stays where it is.
			List<IRegion> regionsNeedTranslate = innerContainer.Regions.Where(region => GetLocation(region).Y > topOffset).ToList();
			regionsNeedTranslate.ForEach(r => SetLocation(r, GetLocation(r) + new Vector(0, insertPoints)));
			if (innerContainer is IRegionContainer) {
				var height = innerContainer.Content.Height + insertPoints;
				// The height is clamped at 0, so a negative insertPoints can shrink a container
				// but never make its height negative.
				if (height < 0)
					height = 0.0;
				innerContainer.Content.Height = height;
			}
			if (innerContainer.Parent != null) {
				// Converts the line to parent coordinates: a container at Y 100 with a topOffset
				// of 30 makes the parent pass use 130.
				ExpandContainerInternal(innerContainer.Parent, GetLocation(innerContainer).Y + topOffset, insertPoints, checkCollapsed);
			}
		}
	}
}
