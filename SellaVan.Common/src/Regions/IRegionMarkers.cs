/*
 * Declares two marker interfaces with no members and no base.
 */
namespace SellaVan.Common.Regions
{
    public interface IGiveFocusToChild
    {
    }

    public interface IResizeable
    {
    }
}
