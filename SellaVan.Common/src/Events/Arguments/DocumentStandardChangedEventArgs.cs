/*
 * Event data carrying an old and a new document standard; a constructor that omits a value fills
 * it with a standard whose two strings are empty, which IsEmpty reports as true.
 */
using System;
using SellaVan.Common.Document;

namespace SellaVan.Common.Events.Arguments {
	public sealed class DocumentStandardChangedEventArgs : EventArgs {
		public DocumentStandard OldStandard { get; private set; }

		public DocumentStandard NewStandard { get; private set; }

		public DocumentStandardChangedEventArgs()
			: this(new DocumentStandard(String.Empty, String.Empty), new DocumentStandard(String.Empty, String.Empty)) {
		}

		public DocumentStandardChangedEventArgs(DocumentStandard newStandard)
			: this(new DocumentStandard(String.Empty, String.Empty), newStandard) {
		}

		public DocumentStandardChangedEventArgs(DocumentStandard oldStandard, DocumentStandard newStandard) {
			OldStandard = oldStandard;
			NewStandard = newStandard;
		}
	}
}
