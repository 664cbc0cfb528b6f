/*
 * Immutable pairing of a factory instance with the type used as its lookup key.
 */
using System;

namespace SellaVan.Common.Factories {
	public class FactoryElement {
		public IFactory Factory { get; private set; }

		public Type ElementKey { get; private set; }

		public FactoryElement(IFactory factory, Type elementKey) {
			Factory = factory;
			ElementKey = elementKey;
		}
	}
}
