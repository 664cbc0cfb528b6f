/*
 * Checks two behaviours in turn. A MetaUserAction made of logged steps is done in order, undone in
 * reverse and redone in order. A command wrapped in a WpfCommand is enabled, and runs, only while
 * every validator tied to the checked trigger passes. The second test registers validators with
 * the static TriggerContainer before wrapping the command. It then calls ValidateCommandStatus
 * with a trigger to make them be checked again.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu.Validators;
using SellaVan.UI.Wpf.UserCommands;
using SellaVan.UserActions.History;
using SellaVan.UserCommands.Infrastructure;
using Xunit;

namespace SellaVan.Tests
{
    public class CommandsTests
    {
        private class Steps : MetaUserAction
        {
            public readonly List<string> Log = new List<string>();

            /// <summary>
            /// The Log shows one "build" for Do, Undo and Redo together, so the algorithm is built
            /// once and then replayed. Step b is built only because Done of step a is true here, as
            /// "do b" in the expected log shows.
            /// </summary>
            protected override void BuildAlgorithm()
            {
                Log.Add("build");
                if (BuildAction(new LoggedStep(Log, "a")).Done)
                {
                    BuildAction(new LoggedStep(Log, "b"));
                }
                BuildAction(new LoggedStep(Log, "c"));
            }
        }

        [Fact]
        public void MetaUserActionIsDoneUndoneAndRedoneInOrder()
        {
            var action = new Steps();

            action.Do();
            action.Undo();
            action.Redo();

            // Undo walks the built steps backwards (c, b, a) and Redo forwards again (a, b, c),
            // with no second "build".
            Assert.Equal(new[] { "build", "do a", "do b", "do c", "undo c", "undo b", "undo a", "redo a", "redo b", "redo c" }, action.Log);
        }

        /// <summary>
        /// Triggers are told apart by identity only, so a fresh Trigger matches neither validator
        /// below.
        /// </summary>
        private class Trigger : ICommandTrigger
        {
        }

        private class Validator : ICommandStatusValidator
        {
            public bool Status = true;
            public ICommandTrigger Trigger;

            public bool ValidateStatus() { return Status; }

            public IEnumerable<ICommandTrigger> Triggers { get { return new[] { Trigger }; } }
        }

        private class CountingCommand : Command
        {
            public int Executed;

            protected override void Execute(object parameter) { Executed++; }
        }

        [Fact]
        public void TriggerEnablesCommandOnlyWhenAllItsValidatorsPass()
        {
            var trigger = new Trigger();
            var first = new Validator { Trigger = trigger };
            var second = new Validator { Trigger = trigger };
            var command = new CountingCommand();
            TriggerContainer.AddValidator(command, first);
            TriggerContainer.AddValidator(command, second);
            var wpfCommand = new WpfCommand(command);
            var changes = new List<object>();
            wpfCommand.CanExecuteChanged += (sender, e) => changes.Add(sender);

            // The second validator now fails, but the check is run for a trigger that no validator
            // lists, so the command stays enabled and no CanExecuteChanged is raised.
            second.Status = false;
            TriggerContainer.ValidateCommandStatus(new Trigger());
            Assert.True(wpfCommand.CanExecute(null));

            // Checking the shared trigger sees the failing validator and disables the command, and
            // Execute on the disabled WpfCommand leaves the count at 0.
            TriggerContainer.ValidateCommandStatus(trigger);
            Assert.False(wpfCommand.CanExecute(null));
            wpfCommand.Execute(null);
            Assert.Equal(0, command.Executed);

            second.Status = true;
            TriggerContainer.ValidateCommandStatus(trigger);
            Assert.True(wpfCommand.CanExecute(null));
            wpfCommand.Execute(null);
            Assert.Equal(1, command.Executed);
            // Two status flips (enabled to disabled, then back) give exactly two CanExecuteChanged
            // events, each with the WpfCommand as sender.
            Assert.Equal(new object[] { wpfCommand, wpfCommand }, changes);
        }
    }
}
