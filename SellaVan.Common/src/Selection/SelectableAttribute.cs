/*
 * Class attribute with one flag, IntersectionOnly, which the parameterless constructor leaves
 * false.
 */
using System;

namespace SellaVan.Common.Selection {
	[AttributeUsage(AttributeTargets.Class)]
	public class SelectableAttribute : Attribute {
		public bool IntersectionOnly { get; private set; }

		public SelectableAttribute() : this(false) { }

		public SelectableAttribute(bool intersectionOnly) {
			IntersectionOnly = intersectionOnly;
		}
	}
}
