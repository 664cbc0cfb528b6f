/*
 * Edits one setting of a math expression region, whether matrices are shown like tables, on a
 * working copy. The constructor reads the region's value, and the property then changes only this
 * view model. OkCommand writes the value back to the region and raises OkCommandExecuted.
 */
using System;
using System.Windows.Input;

using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.ViewModel.MathExpression;

namespace SellaVan.Model.ViewModels.MathExpression
{
  internal class MathExpressionPropertiesViewMode : ObservableObject, IMathExpressionPropertiesViewModel
  {
    #region PRIVATE

    private readonly IMathExpressionRegion mathExpression;

    private bool matrixesLikeTables;
    #endregion PRIVATE



    #region IMathExpressionPropertiesViewModel MEMBERS
    public bool MatrixesLikeTables
    {
      get { return matrixesLikeTables; }
      set
      {
        if (matrixesLikeTables != value)
        {
          matrixesLikeTables = value;
          this.RaisePropertyChanged("MatrixesLikeTables");
        }
      }
    }

    public event EventHandler OkCommandExecuted;

    public ICommand OkCommand { get; private set; }

    #endregion



    #region INTERFACE

    private void RaiseOkCommandExecuted()
    {
      if (OkCommandExecuted != null)
        OkCommandExecuted(this, System.EventArgs.Empty);
    }
    #endregion INTERFACE



    #region CONSTRUCTION
    public MathExpressionPropertiesViewMode(IMathExpressionRegion mathExpression)
    {
      this.mathExpression = mathExpression;

      // Assigned through the property; nothing has subscribed yet, so the notification reaches no
      // one.
      this.MatrixesLikeTables = mathExpression.MatrixesLikeTables;

      this.OkCommand = new RelayCommand(
        () =>
        {
          // Only this line writes to the region, so until OK runs the region keeps its old value.
          this.mathExpression.MatrixesLikeTables = this.MatrixesLikeTables;
          this.RaiseOkCommandExecuted();
        });
    }
    #endregion CONSTRUCTION
  }
}
