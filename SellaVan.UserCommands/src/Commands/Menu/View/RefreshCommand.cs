namespace SellaVan.UserCommands.Commands.Menu.View 
{
    using SellaVan.Common.Application;
    using SellaVan.Common.Commands.Interfaces.Menu.View;
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Utils;
    using SellaVan.UserCommands.Infrastructure  ;


    /// <summary>
    /// Command that refreshes the current document, excluding display settings, such as zoom
    /// </summary>
    class RefreshCommand : ActiveDocumentCommand, IRefreshCommand
    {

        private IDocumentEntity document;

        #region Constructors

        public RefreshCommand(IDocumentEntity document)
        {
            this.document = document;
        }

        #endregion

        #region IRefreshCommand members
        /// <summary>
        /// Command that refreshes the current document, excluding display settings, such as zoom
        /// </summary>
        public void Execute()
        {
            FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IViewMenuActionFactory>().Refresh(document ?? Program.Instance.Documents.ActiveDocument).Do();
        }
        #endregion

        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            Execute();
        }
        #endregion
    }
}
