/*
 * Reports whether a region's runtime type carries the attribute directly; a null region gives
 * false, and attributes on base classes are ignored.
 */
using System;

namespace SellaVan.Common.Selection {
	public static class AttributeHelper {
		public static bool HasAttribute(Regions.IRegion region, Type attribute) {
			if (region == null) {
				return false;
			}

			object[] customAttributes = region.GetType().GetCustomAttributes(attribute, false);
			return customAttributes.Length > 0;
		}
	}
}
