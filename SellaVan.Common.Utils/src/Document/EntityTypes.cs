/*
 * Shared string names for the entity types of document regions, so all code compares against one
 * spelling.
 */
namespace SellaVan.Common.Utils.Document
{
	public static class EntityTypes
	{
		public const string Block = "Block";
		public const string Image = "Image";
		/// <summary>
		/// Unlike the other names, this one and ProgrammingRegionPrefix are named as prefixes.
		/// </summary>
		public const string MathControlRegionPrefix = "Control";
		public const string MathExpression = "MathExpression";
		public const string PageBreak = "PageBreak";
		public const string ProgrammingRegionPrefix = "Programming";
		public const string VariableDefinition = "VariableDefinition";
        public const string Reference = "Reference";
		public const string Text = "Text";
        public const string DrawingBeginRegion = "DrawingBeginRegion";
		public const string DrawingEndRegion = "DrawingEndRegion";
        public const string DrawingRegion = "DrawingRegion";
        public const string LicenseRegion = "LicenseRegion";
	}
}
