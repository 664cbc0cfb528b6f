/*
 * States of a document version relative to the current one; the last three names are aliases.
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
