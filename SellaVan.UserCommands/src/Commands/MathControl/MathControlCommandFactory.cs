/*
 * Gives out the math control commands through IMathControlCommandFactory. MathControlCommand and
 * SetControlPropertiesCommand fix the active canvas in their constructors, so reading a property
 * binds the new command to the document active at that moment.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.MathControl;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.MathControl
{
    [Factory(typeof(IMathControlCommandFactory))]
    internal class MathControlCommandFactory: IMathControlCommandFactory
    {
        public IMathControlCommand MathControl
        {
            get { return new MathControlCommand(); }
        }

        public ISetControlPropertiesCommand SetProperties
        {
            get { return new SetControlPropertiesCommand(); }
        }

        public IStoreTextBoxChangeCommand StoreTextBoxChange
        {
            get { return new StoreTextBoxChangeCommand(); }
        }
    }
}
