/*
 * A command that runs with a parameter, reports whether it can run, and signals when that answer
 * may change.
 */
using System;

namespace SellaVan.Common.Menu
{
    public interface IStatefulCommand
    {
        void Execute(object parameter);
        bool CanExecute();

        event EventHandler CanExecuteChanged;
    }
}
