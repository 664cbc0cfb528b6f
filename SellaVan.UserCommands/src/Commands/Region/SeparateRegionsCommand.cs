using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Region;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Region
{
    /// <summary>
    /// Command that handles the separation of regions.
    /// </summary>
    internal class SeparateRegionsCommand: ActiveDocumentCommand, ISeparateRegionsCommand
    { 
        /// <summary>
        /// Creates a new SeparateRegionsCommand. Also, loads the SeparateRegionsValidator.
        /// </summary>
        public SeparateRegionsCommand()
        {
            if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null)
            {
            TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().MultipleSelection());
        }
        }

        /// <summary>
        /// Executes the separate regions command.
        /// </summary>
        public void Execute()
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            canvas.Document.History.Do(new SeparateRegionsMetaAction(canvas));
        }

        /// <summary>
        /// Executes the command for the parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void Execute(object parameter)
        {
            this.Execute();
        }
    }
}
