/*
 * Holds the four user-interface services that the rest of the application reaches through
 * IUserInterface: dialogs, window placements, document views and colouring. Each property starts
 * out null and is filled by the RegisterProvider overload that matches it, which the compiler
 * picks from the static type of the argument. A later registration replaces the earlier one, and
 * reading a property before its provider is registered gives null.
 */
namespace SellaVan.Common.Utils.Application {
    using SellaVan.Common.Application;
    using SellaVan.Common.Application.Coloring;

    /// <summary>
    /// Represents the user interface provider.
    /// </summary>
    public class UserInterface : IUserInterface {
        /// <summary>
        /// Gets the dialog manager.
        /// </summary>
        public IDialogManager Dialogs { get; private set; }

        /// <summary>
        /// Gets the window placement manager.
        /// </summary>
        public IWindowPlacementManager WindowPlacements { get; private set; }

        /// <summary>
        /// Gets the document view provider.
        /// </summary>
        public SellaVan.Common.Services.IDocumentViewProvider Documents { get; private set; }

        /// <summary>
        /// Gets the coloring manager.
        /// </summary>
        public IColoring Coloring { get; private set; }

        /// <summary>
        /// Registers the dialog manager.
        /// </summary>
        /// <param name="dialogManager">The dialog manager.</param>
        public void RegisterProvider(IDialogManager dialogManager) {
            // Replaces any dialog manager registered earlier, and passing null clears it again.
            this.Dialogs = dialogManager;
        }

        /// <summary>
        /// Registers the window placement manager.
        /// </summary>
        /// <param name="windowPlacementManager">The window placement manager.</param>
        public void RegisterProvider(IWindowPlacementManager windowPlacementManager) {
            this.WindowPlacements = windowPlacementManager;
        }

        /// <summary>
        /// Registers the document view provider.
        /// </summary>
        /// <param name="documentViewProvider">The document view provider.</param>
        public void RegisterProvider(SellaVan.Common.Services.IDocumentViewProvider documentViewProvider) {
            // Documents is the only provider typed from the SellaVan.Common.Services namespace, so
            // both this overload and the property spell out the full name.
            this.Documents = documentViewProvider;
        }

        /// <summary>
        /// Registers the coloring manager.
        /// </summary>
        /// <param name="coloring">The coloring provider.</param>
        public void RegisterProvider(IColoring coloring) {
            // As with the other overloads, the last call wins, and this method checks neither for
            // null nor for an earlier provider.
            this.Coloring = coloring;
        }
    }
}
