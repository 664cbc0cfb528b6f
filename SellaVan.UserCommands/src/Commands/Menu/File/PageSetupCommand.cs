namespace SellaVan.UserCommands.Commands.Menu.File
{
    using SellaVan.Common.Application;
    using SellaVan.Common.Commands.Interfaces.Menu.File;
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Utils;
    using SellaVan.UserCommands.Infrastructure;


    class PageSetupCommand : ActiveDocumentCommand, IPageSetupCommand
    {
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="document">Document in which the command needs to be performed</param> 
        public void Execute(IDocumentEntity document)
        {
            FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IFileMenuActionFactory>().PageSetup(document).Do();
        }

        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            Execute(Common.Utils.Program.Instance.Documents.ActiveDocument);
        }
        #endregion
    }
}
