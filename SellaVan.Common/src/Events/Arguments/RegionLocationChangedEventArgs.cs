/*
 * Immutable event data carrying one region reference, set once in the constructor.
 */
using System;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Events.Arguments {
	public class RegionLocationChangedEventArgs : EventArgs {
		public IRegion Region { get; private set; }

		public RegionLocationChangedEventArgs(IRegion region) {
			Region = region;
		}
	}
}
