/*
 * Groups dialogs, window placements, document views and coloring. Each of these four has a
 * matching RegisterProvider overload that supplies it.
 */
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Services;

namespace SellaVan.Common.Application
{
    public interface IUserInterface
    {
        IDialogManager Dialogs { get; }

        IWindowPlacementManager WindowPlacements { get; }

        IDocumentViewProvider Documents { get; }

        IColoring Coloring { get; }

        void RegisterProvider(IDialogManager dialogManager);

        void RegisterProvider(IWindowPlacementManager windowPlacementManager);

        void RegisterProvider(IDocumentViewProvider viewProvider);

        /// <summary>
        /// Supplies the IColoring instance exposed by the Coloring property.
        /// </summary>
        void RegisterProvider(IColoring coloring);
    }
}
