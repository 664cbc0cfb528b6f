/*
 * Immutable event data carrying a zoom percentage as an integer.
 */
using System;

namespace SellaVan.Common.Zoom {
	public sealed class ZoomEventArgs : EventArgs {
		public int PercentZoom { get; private set; }

		public ZoomEventArgs(int percentZoom) {
			PercentZoom = percentZoom;
		}
	}
}
