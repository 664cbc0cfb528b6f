/*
 * Six distinct read/write modes, numbered 0 to 5, plus several alias names.
 */
namespace SellaVan.Common.Document
{
    public enum DocumentReadWriteType
    {
        Disk,
        Printable,
        Memory,
        UserDefined,
        Editing,
        None,
        /// <summary>
        /// The aliases reuse values: Save, Native, All, Reading and Normal all equal Disk (0), so a
        /// switch cannot list two of them as separate cases.
        /// </summary>
        Save = Disk,
        Native = Disk,
        All = Disk,
        Reading = Disk,
        Normal = Disk,
        Clipboard = Memory,
        Printing = Printable,
        Import = Printable,
        Read = Printable
    }
}
