/*
 * Declares window registration; one overload also reports whether the window has a saved
 * placement.
 */
namespace SellaVan.Common.Application
{
    public interface IWindowPlacementManager
    {
        void RegisterWindow(
            System.Windows.Window window);

        void RegisterWindow(
            System.Windows.Window window,
            out bool hasSavedPlacement);
    }
}
