/*
 * Exposes the math control command, property setting and storing a text box change.
 */
using SellaVan.Common.Commands.Interfaces.MathControl;

namespace SellaVan.Common.Commands.Factories
{
    public interface IMathControlCommandFactory : ICommandFactory
    {
        IMathControlCommand MathControl { get; }

        ISetControlPropertiesCommand SetProperties { get; }

        IStoreTextBoxChangeCommand StoreTextBoxChange { get; }
    }
}
