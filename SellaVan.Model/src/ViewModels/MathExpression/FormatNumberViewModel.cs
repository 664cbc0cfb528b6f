/*
 * Keeps an editable copy of a math expression region's result format: decimal places, exponent
 * style, trailing zeros and number format. The constructor seeds the four properties from the
 * region's current ResultFormat, and edits only change this object's fields. OkCommand passes this
 * object, as an IResultFormat, to a new ResultFormat, applies that to the region through the
 * command factory's SetResultFormat, and then raises OkCommandExecuted.
 */
using System;
using System.Windows.Input;

using SellaVan.Common.Constants;
using SellaVan.Common.Utils;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.ViewModel.MathExpression;
using SellaVan.Document.Model.Regions.MathExpression;



namespace SellaVan.Model.ViewModels.MathExpression
{
  internal class FormatNumberViewModel : ObservableObject, IFormatNumberViewModel, IResultFormat
  {
    #region PRIVATE

    private readonly IMathExpressionRegion mathExpression;

    private bool trailingZeros;
    private bool exponentsAsE;

    private int decimalPlaces;

    private NumberFormatNames  numberFormat;
    #endregion PRIVATE
  


    #region IFormatNumberViewModel MEMBERS
    public IMathExpressionRegion MathExpression
    {
      get { return mathExpression; }
    }

    public bool TrailingZeros
    {
      get { return trailingZeros; }
      set
      {
        // PropertyChanged is raised only on a real change, so assigning the current value sends no
        // notification; the other setters follow the same rule.
        if (trailingZeros != value)
        {
          trailingZeros = value;
          this.RaisePropertyChanged("TrailingZeros");
        }
      }
    }
    public bool ExponentsAsE
    {
      get { return exponentsAsE; }
      set
      {
        if (exponentsAsE != value)
        {
          exponentsAsE = value;
          this.RaisePropertyChanged("ExponentsAsE");
        }
      }
    }
    public int DecimalPlaces
    {
      get { return decimalPlaces; }
      set
      {
        if (decimalPlaces != value)
        {
          decimalPlaces = value;
          this.RaisePropertyChanged("DecimalPlaces");
        }
      }
    }
    
    public NumberFormatNames  NumberFormat
    {
      get { return numberFormat; }
      set
      {
        if (numberFormat != value)
        {
          numberFormat = value;
          this.RaisePropertyChanged("NumberFormat");
        }
      }
    }
    

    public event EventHandler OkCommandExecuted;
    
    public ICommand OkCommand    { get; private set; }

    #endregion



    #region INTERFACE

    /// <summary>
    /// When nothing has subscribed, the event is null and nothing is raised.
    /// </summary>
    private void RaiseOkCommandExecuted()
    {
      if (OkCommandExecuted != null)
        OkCommandExecuted(this, System.EventArgs.Empty);
    }
    #endregion INTERFACE



    #region CONSTRUCTION
    public FormatNumberViewModel(IMathExpressionRegion mathExpression)
    {
      this.mathExpression = mathExpression;

      // The region and its ResultFormat are dereferenced here, so neither may be null. The values
      // go through the setters, so each one that differs from its field's default raises
      // PropertyChanged.
      this.DecimalPlaces = mathExpression.ResultFormat.DecimalPlaces;
      this.ExponentsAsE  = mathExpression.ResultFormat.ExponentsAsE;
      this.TrailingZeros = mathExpression.ResultFormat.TrailingZeros;
      this.NumberFormat  = mathExpression.ResultFormat.NumberFormat;

      this.OkCommand = new RelayCommand(
        () =>
        {
          // The format is applied before the event is raised, so OkCommandExecuted handlers see
          // the region already updated.
          FactoryLibrary.Factory<IMathExpressionCommandFactory>().SetResultFormat.Execute(this.MathExpression, new ResultFormat(this));
          this.RaiseOkCommandExecuted();
        });
    }
    #endregion CONSTRUCTION
  }
}
