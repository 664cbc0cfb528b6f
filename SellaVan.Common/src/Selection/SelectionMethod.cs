/*
 * The two ways a selection box can pick regions: enveloped or intersecting.
 */
namespace SellaVan.Common.Selection
{
    public enum SelectionMethod
    {
        Enveloped,
        Intersect
    }
}
