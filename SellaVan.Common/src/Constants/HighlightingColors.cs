/*
 * Shared static brushes for highlighting; editing lines and errors both use OrangeRed, while
 * warnings use Green.
 */
using System.Windows.Media;

namespace SellaVan.Common.Constants {
	public class HighlightingColors {
		public static readonly Brush EditingLine = Brushes.OrangeRed;
		public static readonly Brush Error = Brushes.OrangeRed;
		public static readonly Brush Warning = Brushes.Green;
	}
}
