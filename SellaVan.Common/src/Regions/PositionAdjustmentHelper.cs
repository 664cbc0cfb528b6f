/*
 * Checks and corrects a proposed move of a set of regions by one shared offset. ValidateLocations
 * first pulls the offset back so that no moved region lands above or left of 5 units, then sets
 * the X of each HorizontallyImmovable region to 0. Last, it rejects the move if any region, an
 * ancestor, or the target container is locked. Each correction changes the shared Offset, so later
 * regions are checked against the corrected move, and callers read Offset afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Selection;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions {
	public class PositionAdjustmentHelper {
		/// <summary>
		/// Smallest absolute X or Y a moved region may end up at.
		/// </summary>
		private const double MinXYOffset = 5.0;
		private ICanvasSurface Canvas { get; set; }

		public IEnumerable<IRegion> MovableRegions { get; private set; }

		public Vector Offset { get; private set; }

		public PositionAdjustmentHelper(ICanvasSurface canvas, IEnumerable<IRegion> selection, Vector offset) {
			Canvas = canvas;
			MovableRegions = new List<IRegion>(selection);
			Offset = offset;
		}

		public bool ValidateLocations() {
			IRegion[] regions = Enumerable.ToArray(MovableRegions);
			// The non-short-circuit & runs all three checks in order; the first two always return
			// true, so the locked check sees the offset they corrected.
			return ValidateMinXY(regions) & ValidateHorizontallyImovableRegions(regions) & ValidateLockedRegions(regions);
		}

		private bool ValidateHorizontallyImovableRegions(IEnumerable<IRegion> regions) {
			foreach (IRegion region in regions) {
				if (!AttributeHelper.HasAttribute(region, typeof(HorizontallyImmovableAttribute))) {
					continue;
				}
				var regionLocation = GetRegionLocation(region);
				var verticalRegionLocation = new Point(0, regionLocation.Y);
				if (verticalRegionLocation == regionLocation) {
					continue;
				}
				// Delta is (x,0), so subtracting it shifts the whole selection sideways until this
				// region's X is 0, whatever the earlier 5-unit minimum set.
				Point delta = regionLocation - new Vector(verticalRegionLocation.X, verticalRegionLocation.Y);
				FixLocations(delta);
			}
			return true;
		}

		private Point GetRegionLocation(IRegion region) {
			Point absoluteLocation = Canvas.RegionManager.GetAbsoluteLocation(region);
			// Regions in the moved set are measured at the place the offset would put them.
			if (!Enumerable.Contains(MovableRegions, region)) {
				return absoluteLocation;
			}

			return absoluteLocation + Offset;
		}

		private bool ValidateMinXY(IEnumerable<IRegion> regions) {
			foreach (IRegion region in regions) {
				Point regionLocation = GetRegionLocation(region);
				Point validLocation = GetValidLocation(regionLocation);
				if (validLocation == regionLocation) {
					continue;
				}
				// Example: absolute (10,20) with offset (-8,0) lands at (2,20); the valid point is
				// (5,20), the delta is (-3,0), and Offset becomes (-5,0), which places the region
				// at (5,20).
				Point delta = regionLocation - new Vector(validLocation.X, validLocation.Y);
				FixLocations(delta);
			}
			return true;
		}

		private static Point GetValidLocation(Point location) {
			location.X = CheckMinXY(location.X);
			location.Y = CheckMinXY(location.Y);
			return location;
		}

		private static double CheckMinXY(double value, double minValue) {
			return value < minValue ? minValue : value;
		}

		private static double CheckMinXY(double value) {
			return CheckMinXY(value, MinXYOffset);
		}

		private void FixLocations(Point delta) {
			Offset -= new Vector(delta.X, delta.Y);
		}

		private bool ValidateLockedRegions(IEnumerable<IRegion> regions) {
			// Fails when any region is locked, either itself or through its target container.
			return
				Enumerable.FirstOrDefault(regions, IsLocked) == null &&
				Enumerable.FirstOrDefault(regions, IsContainerLocked) == null;
		}

		public static bool IsLocked(IRegion region) {
			if (region.IsLocked) {
				return true;
			}
			// A lock is inherited: a region counts as locked if it or any ancestor up the parent
			// chain is locked.
			return region.Parent != null && IsLocked(region.Parent);
		}

		private bool IsContainerLocked(IRegion region) {
			// With a zero offset the current parent is checked; otherwise the check uses the
			// container at the region's new absolute position.
			IStaticRegionContainer regionContainer = Offset == default(Vector)
				? region.Parent
				: Canvas.RegionManager.GetContainerAtLocation(region, Canvas.RegionManager.GetAbsoluteLocation(region) + Offset);
			return IsLocked(regionContainer);
		}

	}
}
