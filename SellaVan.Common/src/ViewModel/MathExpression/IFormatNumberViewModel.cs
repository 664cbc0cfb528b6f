/*
 * Extends IResultFormat, so it inherits those result formatting members, and adds the get-only
 * math expression region being formatted plus an OK command and event.
 */
using System;
using System.Windows.Input;

using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Common.ViewModel.MathExpression
{
    public interface IFormatNumberViewModel : IResultFormat
    {
        ICommand OkCommand { get; }

        IMathExpressionRegion MathExpression { get; }

        event EventHandler OkCommandExecuted;
    }
}
