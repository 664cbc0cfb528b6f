using System.Collections.Generic;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;

namespace SellaVan.UserActions.Actions.Menu.Context
{
    /// <summary>
    /// Undoable action to connect region.
    /// </summary>
    class ConnectRegionsAction : IConnectRegionsAction
    {
        /// <summary>
        /// Gets region to connect.
        /// </summary>
        private readonly IEnumerable<IRegion> regions;

        /// <summary>
        /// Gets document to operate with.
        /// </summary>
        /// <value>The document.</value>
        private readonly IDocumentEntity document;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectRegionsAction"/> class.
        /// </summary>
        /// <param name="regions">The regions.</param>
        /// <param name="document">The document.</param>
        public ConnectRegionsAction(IEnumerable<IRegion> regions, IDocumentEntity document)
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
            document.Managers.LinkedRegions.RemoveGroups(regions);
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Redo()
        {
            document.Managers.LinkedRegions.CreateGroup(regions);
        }
    }
}
