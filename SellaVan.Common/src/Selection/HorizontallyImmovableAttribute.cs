/*
 * Marker attribute; PositionAdjustmentHelper sets the X of regions whose class carries it to 0.
 */
using System;

namespace SellaVan.Common.Selection {
	[AttributeUsage(AttributeTargets.Class)]
	public class HorizontallyImmovableAttribute : Attribute {
	}
}
