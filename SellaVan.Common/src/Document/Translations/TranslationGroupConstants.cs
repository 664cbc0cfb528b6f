/*
 * Holds the name of the default translation group as a compile-time constant.
 */
namespace SellaVan.Common.Document.Translations {
	public class TranslationGroupConstants {
		public const string DefaultGroupName = "Default";
	}
}
