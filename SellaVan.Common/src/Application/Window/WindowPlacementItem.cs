/*
 * Mutable record of a window's saved placement, keyed by a type's full name, with its bounds and
 * WPF window state.
 */
using System.Windows;

namespace SellaVan.Common.Application.Window {
	public sealed class WindowPlacementItem {
		public string TypeFullName { get; set; }

		public Rect Bounds { get; set; }

		public WindowState WindowState { get; set; }
	}
}
