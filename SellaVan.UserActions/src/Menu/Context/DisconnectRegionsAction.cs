using System.Collections.Generic;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;

namespace SellaVan.UserActions.Actions.Menu.Context
{
    /// <summary>
    /// Undoable action to disconnect region.
    /// </summary>
    class DisconnectRegionsAction : IDisconnectRegionsAction
    {
        /// <summary>
        /// Gets regions to disconnect.
        /// </summary>
        private readonly IEnumerable<IRegion> regions;

        /// <summary>
        /// Gets document to operate with.
        /// </summary>
        /// <value>The document.</value>
        private readonly IDocumentEntity document;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisconnectRegionsAction"/> class.
        /// </summary>
        /// <param name="regions">The regions.</param>
        /// <param name="document">The document.</param>
        public DisconnectRegionsAction(IEnumerable<IRegion> regions, IDocumentEntity document)
        {
            this.regions = new List<IRegion>(regions);
            this.document = document;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            Redo();
        }

        /// <summary>
        /// Performs undo action.
        /// </summary>
        public void Undo()
        {
            document.Managers.LinkedRegions.CreateGroup(regions);
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Redo()
        {
            document.Managers.LinkedRegions.RemoveGroups(regions);
        }
    }
}
