/*
 * Mutable record of one toolbar's saved layout: its name, visibility, host container, row and
 * column, offset, and its floating position and width. It holds data only and checks none of the
 * values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace SellaVan.Common.Application.Toolbars {
	public sealed class BarSettingsItem {
		public string BarName { get; set; }

		public bool Visible { get; set; }

		public string ContainerName { get; set; }

		public int Row { get; set; }

		public int Column { get; set; }

		public double Offset { get; set; }

		public Point FloatBarOffset { get; set; }

		public double FloatBarWidth { get; set; }
	}
}
