/*
 * Backs the check box dialog in two modes. The parameterless constructor prepares a new check box:
 * it sets a default label from resources, and OK creates a check box with that label. The other
 * constructor edits an existing region: it starts from that region's label, and OK applies the
 * label to the region. In both modes OkCommandExecuted is raised after the factory call.
 */
using System;
using System.Windows.Input;

using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels
{
  internal class CheckBoxViewModel : ObservableObject, ICheckBoxViewModel
  {
    #region Fields

    private string label;

    #endregion

    #region Methods

    public CheckBoxViewModel()
    {
      // In create mode Region stays null, and callers can use this to tell the two modes apart.
      Region = null;
      Label = Resources.CheckBox;
      OkCommand = new RelayCommand(() =>
      {
        FactoryLibrary.Factory<IMathControlCommandFactory>().MathControl.CreateCheckBox(Label);

        RaiseOkCommandExecuted();
      });
    }

    public CheckBoxViewModel(ICheckBoxRegion checkBoxRegion)
    {
      Region = checkBoxRegion;
      Label = checkBoxRegion.Label;

      // The command applies the label to the region passed in, not to the Region property.
      OkCommand = new RelayCommand(() =>
      {
        FactoryLibrary.Factory<IMathControlCommandFactory>().SetProperties.SetCheckBoxProperties(checkBoxRegion, Label);

        RaiseOkCommandExecuted();
      });
    }

    #endregion

    #region Properties

    public ICheckBoxRegion Region { get; private set; }

    public string Label
    {
      get
      {
        return label;
      }
      set
      {
        // PropertyChanged is raised only when the new label is different from the old one.
        if (label != value)
        {
          label = value;
          RaisePropertyChanged("Label");
        }
      }
    }

    #region Command properties

    public ICommand OkCommand { get; private set; }

    public event EventHandler OkCommandExecuted;

    #endregion

    #region Raise methods

    private void RaiseOkCommandExecuted()
    {
      if (OkCommandExecuted != null)
      {
        OkCommandExecuted(this, EventArgs.Empty);
      }
    }

    #endregion

    #endregion
  }
}
