/*
 * Immutable event data carrying a single count, set once at construction.
 */
using System;

namespace SellaVan.Common.Events.Arguments {
	public class RegionCollectionChangedEventArgs : EventArgs {
		public int Count { get; private set; }

		public RegionCollectionChangedEventArgs(int count) {
			Count = count;
		}
	}
}
