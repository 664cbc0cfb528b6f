/*
 * Wraps a stateful menu command so WPF controls can bind to it. Execute and CanExecute calls pass
 * straight to the inner command. When the inner command raises its availability event, the wrapper
 * raises its own CanExecuteChanged with itself as sender. Handlers are stored with lock-free
 * compare-exchange loops.
 */
using System;
using System.Windows.Input;
using SellaVan.Common.Menu;

namespace SellaVan.UI.Wpf.UserCommands
{
    public class WpfCommand : ICommand
    {
        /// <summary>
        /// Command mal wrap etdik.
        /// </summary>
        readonly IStatefulCommand innerCommand;

        /// <summary>
        /// Backing delegate for CanExecuteChanged, changed only by the add and remove loops below;
        /// it is null while nothing is subscribed.
        /// </summary>
        EventHandler _CanExecuteChanged;

        /// <summary>
        /// CanExeceChanged subscribe eder.
        /// </summary>
        public WpfCommand(IStatefulCommand innerCommand)
        {
            this.innerCommand = innerCommand;
            innerCommand.CanExecuteChanged += innerCommand_CanExecuteChanged;
        }



        // innerCommand den CanExecuteChanged fire edilince bizde wpf execute results.
        void innerCommand_CanExecuteChanged(object sender, EventArgs e)
        {
            // With no subscribers nothing is raised; otherwise the sender becomes this wrapper,
            // not the inner command.
            if (_CanExecuteChanged != null)
                _CanExecuteChanged(this, e);
        }


        /// <summary>
        /// WPF command;
        /// innerCommand.Execute metoduna delege eder.
        /// </summary>
        public void Execute(object parameter)
        {
            innerCommand.Execute(parameter);
        }
        /// <summary>
        /// WPF command;
        /// innerCommand.CanExecute metoduna delege eder.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            // The parameter is ignored because the inner CanExecute takes no argument.
            return innerCommand.CanExecute();
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                EventHandler current = _CanExecuteChanged;
                EventHandler expected;
                do
                {
                    // The swap succeeds only if the field still holds the value read; if another
                    // thread changed it, the loop retries with that newer list, so no handler is
                    // lost.
                    expected = current;
                    var newValue = (EventHandler)Delegate.Combine(expected, value);
                    
                    // It creates a multi thread sync
                    current = System.Threading.Interlocked.CompareExchange(ref _CanExecuteChanged, newValue, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                // Removal retries the same way; removing a handler that was never added leaves the
                // list unchanged.
                EventHandler current = _CanExecuteChanged;
                EventHandler expected;
                do
                {
                    expected = current;
                    var newValue = (EventHandler)Delegate.Remove(expected, value);
                   
                    // It creates a multi thread sync
                    current = System.Threading.Interlocked.CompareExchange(ref _CanExecuteChanged, newValue, expected);
                } while ((object)current != (object)expected);
            }
        }
    }
}
