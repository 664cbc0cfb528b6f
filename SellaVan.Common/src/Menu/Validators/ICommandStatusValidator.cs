using System.Collections.Generic;

namespace SellaVan.Common.Menu.Validators
{
    /// <summary>
    /// Validates the state of the command.
    /// </summary>
    public interface ICommandStatusValidator
    {
        /// <summary>
        /// Validates the state of the command.
        /// If it returns false, the command is disabled.
        /// </summary>
        bool ValidateStatus();

        /// <summary>
        /// Lists events that the command has to rebind to.
        /// </summary>
        IEnumerable<ICommandTrigger> Triggers { get; }
    }
}
