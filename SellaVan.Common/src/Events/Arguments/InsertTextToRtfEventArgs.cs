/*
 * Immutable event data carrying one string, set once in the constructor.
 */
using System;

namespace SellaVan.Common.Events.Arguments {
	public sealed class InsertTextToRtfEventArgs : EventArgs {
		public string Text { get; private set; }

		public InsertTextToRtfEventArgs(string text) {
			Text = text;
		}
	}
}
