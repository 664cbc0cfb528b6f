/*
 * Three states for a document version relative to the current one.
 */
namespace SellaVan.Common.Utils.Document.Versioning
{
    public enum VersionState
    {
        Previous,
        Current,
        Newer,
        Undefined,
        NeedsConvert = Previous,
        NeedtoUpdate = Previous,
        VersionNewerThanLocal = Newer
    }
}
