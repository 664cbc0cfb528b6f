/*
 * Declares ICommandTrigger as an interface with no members or base.
 */
namespace SellaVan.Common.Menu.Validators
{
    public interface ICommandTrigger
    {
    }
}
