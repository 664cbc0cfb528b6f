/*
 * Mutable record that ties a region type and a color type to a WPF color.
 */
using System.Windows.Media;

namespace SellaVan.Common.Application.Coloring {
	public class ColorItem {
		public string RegionType { get; set; }

		public ColorType ColorType { get; set; }

		public Color RegionColor { get; set; }
	}
}
