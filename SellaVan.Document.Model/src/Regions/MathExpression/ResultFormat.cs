/*
 * Mutable holder for four result display settings: decimal places, number format, trailing zeros
 * and E-notation exponents. The defaults are three places, Real format and both flags off; the
 * copy constructor reads all four values from any IResultFormat.
 */
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Constants;

namespace SellaVan.Document.Model.Regions.MathExpression
{
    public class ResultFormat : IResultFormat
    {
        public ResultFormat()
            : this(3, NumberFormatNames.Real, false, false)
        {

        }

        public ResultFormat(int decimalPlaces, NumberFormatNames numberFormat, bool trailingZeros, bool exponentsAsE)
        {
            this.DecimalPlaces = decimalPlaces;
            this.NumberFormat = numberFormat;
            this.TrailingZeros = trailingZeros;
            this.ExponentsAsE = exponentsAsE;
        }

        /// <summary>
        /// Values are copied at construction, so later changes to the source do not affect this
        /// instance.
        /// </summary>
        public ResultFormat(IResultFormat resultFormat)
            : this(resultFormat.DecimalPlaces, resultFormat.NumberFormat, resultFormat.TrailingZeros, resultFormat.ExponentsAsE)
        {
        }

        #region IResultFormat Members

        public bool TrailingZeros { get; set; }

        public bool ExponentsAsE { get; set; }

        public int DecimalPlaces { get; set; }

        public NumberFormatNames NumberFormat { get; set; }

        #endregion
    }
}
