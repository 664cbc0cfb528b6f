using System;
using System.Windows.Input;

namespace SellaVan.Model
{
  /// <summary>
  /// A WPF command that runs the given delegate; enabled when the optional predicate allows it.
  /// </summary>
  public class RelayCommand : ICommand
  {
    private readonly Action execute;
    private readonly Func<bool> canExecute;

    public RelayCommand(Action execute)
      : this(execute, null)
    {
    }

    public RelayCommand(Action execute, Func<bool> canExecute)
    {
      this.execute = execute;
      this.canExecute = canExecute;
    }

    public event EventHandler CanExecuteChanged
    {
      add { CommandManager.RequerySuggested += value; }
      remove { CommandManager.RequerySuggested -= value; }
    }

    public bool CanExecute(object parameter)
    {
      return canExecute == null || canExecute();
    }

    public void Execute(object parameter)
    {
      execute();
    }
  }
}
