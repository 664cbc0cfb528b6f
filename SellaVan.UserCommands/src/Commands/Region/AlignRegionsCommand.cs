/*
 * Aligns the selected regions through the document history.
 */
using SellaVan.Common.Commands.Interfaces.Region;
using SellaVan.Common.Regions.Align;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Region
{
    internal class AlignRegionsCommand : RegionLockedCommand, IAlignRegionsCommand
    {
        public AlignRegionsCommand()
        {
            // The multiple-selection validator is attached only when the validators factory is
            // available.
            if (FactoryLibrary.Factory<Common.Menu.Validators.ICommandValidatorsFactory>() != null)
                TriggerContainer.AddValidator(this, FactoryLibrary.Factory<Common.Menu.Validators.ICommandValidatorsFactory>().MultipleSelection());
        }

        public void Execute(AlignTo alignTo)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            canvas.Document.History.Do(new AlignRegionsAction(alignTo, canvas.Selection.SelectionBoundsManager.Regions));
        }
        
        protected override void Execute(object parameter)
        {
            // A null parameter does nothing. Any other value is unboxed to AlignTo, and a value of
            // the wrong type throws.
            if (parameter == null) return;

            Execute((AlignTo)parameter);
        }
        
    }
}
