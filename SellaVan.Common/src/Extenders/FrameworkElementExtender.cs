/*
 * Arranges an element at the origin using its last measured desired size.
 */
using System.Windows;

namespace SellaVan.Common.Extenders {
	public static class FrameworkElementExtender {
		public static void FullRefresh(this UIElement fe) {
			fe.Arrange(new Rect(new Point(0.0, 0.0), fe.DesiredSize));
		}
	}
}
