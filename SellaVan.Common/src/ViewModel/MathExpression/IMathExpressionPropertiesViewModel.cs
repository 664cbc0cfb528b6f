/*
 * Per-expression properties contract with one setting, MatrixesLikeTables, the same flag name as
 * in general preferences, plus an OK command and its event.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel.MathExpression
{
    public interface IMathExpressionPropertiesViewModel
    {
        bool MatrixesLikeTables { get; set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
