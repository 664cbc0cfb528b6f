/*
 * Backs a matrix dialog. OK inserts a new matrix whose size comes from RowsCount and ColumnsCount.
 * Setting ActiveRegion finds the matrix that holds the editing cursor and rebuilds the insert and
 * delete commands around that matrix and the cursor's position. Each command raises its own event
 * after it runs, so the view can react.
 */
using System;
using System.Windows.Input;

using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels
{
  internal class ArrayViewModel : ObservableObject, IArrayViewModel
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ArrayViewModel"/> class.
    /// </summary>
    public ArrayViewModel()
    {
      OkCommand = new RelayCommand(() =>
        {
          // A row or column count of zero or less does nothing, so no matrix is inserted and no
          // event is raised.
          if (RowsCount > 0 && ColumnsCount > 0)
          {
            FactoryLibrary.Factory<IMathExpressionCommandFactory>().InsertMatrice.Execute(RowsCount, ColumnsCount);

            RaiseOkCommandExecuted();
          }
        });
    }

    #endregion

    #region Fields

    /// <summary>
    /// A new dialog starts at 3 by 3.
    /// </summary>
    private int rowsCount = 3;
    private int columnsCount = 3;

    #endregion

    #region Properties

    public int RowsCount
    {
      get
      {
        return rowsCount;
      }
      set
      {
        if (rowsCount != value)
        {
          rowsCount = value;

          RaisePropertyChanged("RowsCount");
        }
      }
    }

    public int ColumnsCount
    {
      get
      {
        return columnsCount;
      }
      set
      {
        if (columnsCount != value)
        {
          columnsCount = value;
          RaisePropertyChanged("ColumnsCount");
        }
      }
    }

    public IRegion ActiveRegion
    {
      // Each time this is set, InsertCommand and DeleteCommand are replaced by new commands. Their
      // lambdas capture the matrix and position found for that region, so they act on that matrix
      // rather than on later state. Until this is set, both commands are null.
      set
      {
        IMatriceToken matrice;
        int positionRow, positionColumn;
        bool infixPosition;

        InitViewModel(value, out matrice, out positionRow, out positionColumn, out infixPosition);

        InsertCommand = new RelayCommand(() =>
          {
            if (matrice != null)
            {
              // When FindCoordinates reports an infix position, the row and column are each
              // reduced by one before the insert.
              if (infixPosition)
              {
                positionRow--;
                positionColumn--;
              }

              FactoryLibrary.Factory<IMathExpressionCommandFactory>().ResizeMatrice.ExecuteInsert(positionRow, positionColumn, RowsCount, ColumnsCount, matrice);

              RaiseInsertCommandExecuted();
            }
          }, () => matrice != null);

        DeleteCommand = new RelayCommand(() =>
          {
            if (matrice != null)
            {
              FactoryLibrary.Factory<IMathExpressionCommandFactory>().ResizeMatrice.ExecuteDelete(positionRow, positionColumn, RowsCount, ColumnsCount, matrice);

              RaiseDeleteCommandExecuted();
            }
          }, () => matrice != null);
      }
    }

    #region Command properties

    public ICommand OkCommand { get; private set; }

    public event EventHandler OkCommandExecuted;

    public ICommand InsertCommand { get; private set; }

    public event EventHandler InsertCommandExecuted;

    public ICommand DeleteCommand { get; private set; }

    public event EventHandler DeleteCommandExecuted;

    #endregion

    #region Methods

    /// <summary>
    /// The defaults apply to anything other than a math expression region: no matrix, position 0,0,
    /// and infix set to true.
    /// </summary>
    private static void InitViewModel(IRegion activeRegion, out IMatriceToken matrice, out int positionRow, out int positionColumn, out bool infixPosition)
    {
      matrice = null;
      positionRow = 0;
      positionColumn = 0;
      infixPosition = true;

      if (activeRegion is IMathExpressionRegion)
      {
        var region = activeRegion as IMathExpressionRegion;

        // The search starts at the first token of the editing line and climbs through Parent links
        // until it reaches a token whose parent is a matrix.
        IMathToken cursorPosition = region.EditingLine.Tokens.First;

        while (cursorPosition != null && !(cursorPosition.Parent is IMatriceToken))
        {
          cursorPosition = cursorPosition.Parent;
        }

        // If the top of the tree is reached without finding a matrix, the matrix stays null and
        // both commands stay disabled.
        if (cursorPosition != null)
        {
          matrice = (IMatriceToken)cursorPosition.Parent;
          matrice.FindCoordinates(cursorPosition, out positionRow, out positionColumn, out infixPosition);
        }
      }
    }

    #region Raise methods

    private void RaiseOkCommandExecuted()
    {
      if (OkCommandExecuted != null)
      {
        OkCommandExecuted(this, EventArgs.Empty);
      }
    }

    private void RaiseInsertCommandExecuted()
    {
      if (InsertCommandExecuted != null)
      {
        InsertCommandExecuted(this, EventArgs.Empty);
      }
    }

    private void RaiseDeleteCommandExecuted()
    {
      if (DeleteCommandExecuted != null)
      {
        DeleteCommandExecuted(this, EventArgs.Empty);
      }
    }

    #endregion

    #endregion

    #endregion
  }
}
