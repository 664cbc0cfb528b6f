using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Menu.Validators;

namespace SellaVan.UserCommands.Infrastructure
{
    /// <summary>
    /// Class containing all registered triggers
    /// </summary>
    internal static class TriggerContainer
    {
        #region Static properties

        /// <summary>
        /// Dictionary of registered commands and their triggers
        /// </summary>
        private static readonly Dictionary<ICommandTrigger, List<Command>> triggerCommands =
            new Dictionary<ICommandTrigger, List<Command>>();

        /// <summary>
        /// Dictionary of registered commands and their validators
        /// </summary>
        private static readonly Dictionary<Command, List<ICommandStatusValidator>> commandValidators
            = new Dictionary<Command, List<ICommandStatusValidator>>();
    
        #endregion

        #region Static methods

        /// <summary>
        /// Registers a validator for a command
        /// </summary>
        /// <param name="command">The command to validate</param>
        /// <param name="validator">The validator</param>
        public static void AddValidator(Command command, ICommandStatusValidator validator)
        {
            if (!commandValidators.ContainsKey(command))
                commandValidators[command] = new List<ICommandStatusValidator>();
            commandValidators[command].Add(validator);

            AddTriggers(command, validator.Triggers);
        }

        /// <summary>
        /// Validates the status of all the commands that the trigger is registered for
        /// </summary>
        /// <param name="trigger">The trigger to validate upon</param>
        public static void ValidateCommandStatus(ICommandTrigger trigger)
        {
            if (triggerCommands.ContainsKey(trigger))
            {
                var commands = triggerCommands[trigger]
                    .Where(command => commandValidators.ContainsKey(command));
                foreach (var command in commands)
                    PerformValidation(command, commandValidators[command]);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Registers triggers for a command
        /// </summary>
        /// <param name="command">The command to validate</param>
        /// <param name="triggers">The list of triggers</param>
        private static void AddTriggers(Command command, IEnumerable<ICommandTrigger> triggers)
        {
            foreach (var trigger in triggers)
                AddTrigger(command, trigger);
        }

        /// <summary>
        /// Registers a trigger for a command
        /// </summary>
        /// <param name="command">The command to validate</param>
        /// <param name="trigger">The trigger</param>
        private static void AddTrigger(Command command, ICommandTrigger trigger)
        {
            if (!triggerCommands.ContainsKey(trigger))
                triggerCommands[trigger] = new List<Command>();
            triggerCommands[trigger].Add(command);
        }

        /// <summary>
        /// Performs the validation of a command
        /// </summary>
        /// <param name="command">The command</param>
        /// <param name="validators">List of command validators</param>
        private static void PerformValidation(Command command, IEnumerable<ICommandStatusValidator> validators)
        {
            var result = true;

            foreach (var validator in validators)
            {
                result &= validator.ValidateStatus();
                if (!result)
                    break;
            }

            command.CommandStatus = result ? CommandStatus.Enabled : CommandStatus.Disabled;
        }

        #endregion
    }
}
