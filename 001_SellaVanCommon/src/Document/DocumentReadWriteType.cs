namespace SellaVan.Common.Document
{
    public enum DocumentReadWriteType
    {
        Disk,
        Printable,
        Memory
    }
}
