/*
 * Value type that pairs a standard code with a language tag. Equality compares both strings by
 * value, and a fixed table maps a language to its standard, with a catch-all default.
 */
namespace SellaVan.Common.Document {
	public struct DocumentStandard {

		public DocumentStandard(string standard, string language) {
			Standard = standard;
			Language = language;
		}

		/// <summary>
		/// Ignores this instance's fields and builds a fresh value from the given language and the
		/// standard looked up for it.
		/// </summary>
		public DocumentStandard GetDocumentStandardByLanguage(string language) {
			string standard = GetStandardByLanguage(language);
			return new DocumentStandard(standard, language);
		}

		/// <summary>
		/// Matches the tag exactly and is case-sensitive: "nl-NL" gives "NEN" and "en-EN" gives
		/// "BS", while "en-en", "de-DE", null or "" all fall to "CEN".
		/// </summary>
		private static string GetStandardByLanguage(string language) {
			switch (language) {
				case "en-EN":
					return "BS";
				case "nl-NL":
					return "NEN";
				default:
					return "CEN";
			}
		}

		/// <summary>
		/// True only when both fields are null or empty, so default(DocumentStandard) also counts
		/// as empty.
		/// </summary>
		public bool IsEmpty {
			get { return string.IsNullOrEmpty(Standard) && string.IsNullOrEmpty(Language); }
		}

		public static bool operator ==(DocumentStandard left, DocumentStandard right) {
			return ComparePrivate(left, right);
		}

		public static bool operator !=(DocumentStandard left, DocumentStandard right) {
			return !ComparePrivate(left, right);
		}

		public override bool Equals(object obj) {
			if (!(obj is DocumentStandard)) {
				return false;
			}
			var documentStandard = (DocumentStandard)obj;
			return Equals(documentStandard);
		}

		public bool Equals(DocumentStandard other) {
			// Static object.Equals compares the strings by ordinal value and treats two nulls as
			// equal, but treats null and "" as different.
			return Equals(other.Standard, Standard) && Equals(other.Language, Language);
		}

		public override int GetHashCode() {
			// Null and empty both hash to 0, so two values that differ only by null versus ""
			// share a hash yet compare unequal.
			return ((!string.IsNullOrEmpty(Standard) ? Standard.GetHashCode() : 0) * 397) ^ (!string.IsNullOrEmpty(Language) ? Language.GetHashCode() : 0);
		}

		private static bool ComparePrivate(DocumentStandard left, DocumentStandard right) {
			return Equals(left.Standard, right.Standard) && Equals(left.Language, right.Language);
		}

		public string Standard;

		public string Language;
	}
}
