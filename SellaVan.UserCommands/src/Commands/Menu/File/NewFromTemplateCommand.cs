/*
 * Creates a document from a template by requesting a NewFromTemplate action from the file-menu
 * action factory and running it.
 */
namespace SellaVan.UserCommands.Commands.Menu.File
{
    using SellaVan.Common.Application;
    using SellaVan.Common.Commands.Interfaces.Menu.File;
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Utils;
    using SellaVan.UserCommands.Infrastructure;

    class NewFromTemplateCommand : Command, INewFromTemplateCommand
    {

        #region INewFromTemplateCommand Members
        /// <summary>
        /// Executes the New From Template command
        /// </summary>
        public void Execute()
        {
            // No template is named here; choosing one is left entirely to the action that the
            // factory returns.
            var newDocument = FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IFileMenuActionFactory>().NewFromTemplate();
            newDocument.Do();
        }
        #endregion

        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            // The parameter is ignored, so every invocation follows the same template path as the
            // parameterless overload.
            Execute();
        }
        #endregion
    }
}
