/*
 * Mutable pair of name and value strings; the parameterless constructor sets both to empty
 * strings, not null.
 */
namespace SellaVan.Common.Regions.MathControl {
	public class NameValue {
		public string Name { get; set; }

		public string Value { get; set; }

		public NameValue(string name, string value) {
			Name = name;
			Value = value;
		}

		public NameValue() : this(string.Empty, string.Empty) { }
	}
}
