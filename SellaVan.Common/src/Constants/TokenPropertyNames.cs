/*
 * String constants naming the Width and Height token properties.
 */
namespace SellaVan.Common.Constants
{
	public static class TokenPropertyNames
	{
		public const string Width = "Width";
		public const string Height = "Height";
	}
}
