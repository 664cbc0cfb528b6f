using System.ComponentModel;

namespace SellaVan.Model
{
  /// <summary>
  /// Base of the view models and printing models: raises <see cref="PropertyChanged"/> for the bindings.
  /// </summary>
  public abstract class ObservableObject : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
