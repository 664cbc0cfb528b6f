/*
 * Declares two empty IAction interfaces: showing preferences and updating automatic calculation.
 */
using SellaVan.Common.Actions;

namespace SellaVan.Common.Actions.Interfaces.Menu.Tools
{
    public interface IShowPreferencesAction : IAction
    {
    }

    public interface IUpdateAutomaticCalculationAction : IAction
    {
    }
}
