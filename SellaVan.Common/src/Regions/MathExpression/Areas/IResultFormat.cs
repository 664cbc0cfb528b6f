/*
 * Settings for formatting a numeric result: trailing zeros, exponents written as E, the number of
 * decimal places and a named number format.
 */
using SellaVan.Common.Constants;

namespace SellaVan.Common.Regions.MathExpression.Areas
{
    public interface IResultFormat
    {
        bool TrailingZeros { get; set; }
        bool ExponentsAsE { get; set; }
        int DecimalPlaces { get; set; }
        NumberFormatNames NumberFormat { get; set; }
    }
}
