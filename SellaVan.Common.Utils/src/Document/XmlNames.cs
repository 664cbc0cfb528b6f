/*
 * Element, attribute and property names of the document file, as the writers emit them.
 */
namespace SellaVan.Common.Utils.Document
{
    /// <summary>
    /// RegionsRegion is not a single name but the path regions/region, a region element under a
    /// regions element, in XPath step form, so it suits path-based lookups rather than name
    /// comparisons.
    /// </summary>
    public static class XmlTagNames
    {
        public const string Properties = "properties";
        public const string Name = "name";
        public const string Standard = "standard";
        public const string Language = "language";
        public const string Type = "type";
        public const string Value = "value";
        public const string Content = "content";
        public const string Translation = "translation";
        public const string Region = "region";
        public const string RegionsRegion = "regions/region";
        public const string Math = "math";
    }

    /// <summary>
    /// Property names are case-sensitive PascalCase strings, unlike the lower-case element names
    /// above; Height has the same value as ITextRegionXmlNames.Height.
    /// </summary>
    public static class XmlPropNames
    {
        public const string AbsolutePath = "AbsolutePath";
        public const string AllowExpand = "AllowExpand";
        public const string BlockId = "BlockId";
        public const string Collapsed = "Collapsed";
        public const string Copyable = "Copyable";
        public const string DrawingName = "DrawingName";
        public const string FileName = "FileName";
        public const string Height = "Height";
        public const string IsRelative = "IsRelative";
        public const string IsRelativeSpecified = "IsRelativeSpecified";
        public const string LockTime = "LockTime";
        public const string Locked = "Locked";
        public const string Password = "Password";
        public const string ShowTimestamp = "ShowTimestamp";
        public const string Title = "Title";
    }

    /// <summary>
    /// Text and Height equal the values in IFlowDocumentRegionXmlNames and XmlPropNames, so the
    /// strings match wherever both classes are used.
    /// </summary>
    public static class ITextRegionXmlNames
    {
        public const string Text = "Text";
        public const string Height = "Height";
        public const string Width = "Width";
    }

    public static class IFlowDocumentRegionXmlNames
    {
        public const string Text = "Text";
    }

    /// <summary>
    /// Each of these two classes holds one name for its region kind.
    /// </summary>
    public static class IVariableDefinitionRegionXmlNames
    {
        public const string VariableDefinition = "VariableDefinition";
    }

    public static class IReferenceRegionXmlNames
    {
        public const string BlocksCollapsed = "BlocksCollapsed";
    }
}
