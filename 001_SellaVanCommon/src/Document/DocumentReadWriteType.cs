namespace SellaVan.Common.Document
{
    public enum DocumentReadWriteType
    {
        Disk,
        Printable,
        Memory,
        Clipboard,
        UserDefined,
        Editing,
        None,
        Save = Disk,
        Native = Disk,
        All = Disk,
        Reading = Disk,
        Normal = Disk,
        Printing = Printable,
        Import = Printable,
        Read = Printable
    }
}
