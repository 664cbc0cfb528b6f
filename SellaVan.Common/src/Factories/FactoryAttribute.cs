/*
 * Class-level attribute that names the key type under which an assembly scan registers the marked
 * factory.
 */
using System;

namespace SellaVan.Common.Factories {
	[AttributeUsage(AttributeTargets.Class)]
	public class FactoryAttribute : Attribute {
		public Type FactoryType { get; private set; }

		public FactoryAttribute(Type factoryType) {
			FactoryType = factoryType;
		}
	}
}
