/*
 * Null test as an extension call; a boxed value type always returns true.
 */
namespace SellaVan.Common.Extensions
{
    public static class ObjectExtensions
    {
        public static bool IsNotNull(this object o)
        {
            return o != null;
        }
    }
}
