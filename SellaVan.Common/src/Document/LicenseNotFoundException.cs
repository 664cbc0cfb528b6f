/*
 * Exception that names a missing license file; the text goes only into ErrorMessage, because the
 * base constructor receives no message.
 */
using System;

namespace SellaVan.Common.Document {
	public class LicenseNotFoundException : Exception {
		public string ErrorMessage { get; private set; }

		public LicenseNotFoundException(string fileName) {
			ErrorMessage = string.Format("License not found: {0}", fileName);
		}
	}
}
