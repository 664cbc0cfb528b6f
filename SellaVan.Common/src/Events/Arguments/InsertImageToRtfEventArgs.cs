/*
 * Immutable event data carrying one WPF image source, set once in the constructor.
 */
using System;
using System.Windows.Media;

namespace SellaVan.Common.Events.Arguments {
	public sealed class InsertImageToRtfEventArgs : EventArgs {
		public ImageSource ImageSource { get; private set; }

		public InsertImageToRtfEventArgs(ImageSource imageSource) {
			ImageSource = imageSource;
		}
	}
}
