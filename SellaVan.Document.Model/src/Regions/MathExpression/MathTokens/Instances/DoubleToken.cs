/*
 * Turns a double into display tokens once, at construction, using the expression's current
 * ResultFormat to pick a general, scientific, engineering or fraction layout. Each layout first
 * calls GetPreFormatted, which adds a leading MinusToken for negative values and returns the
 * absolute value. The layout then appends text, multiply, power or division tokens after that
 * sign. ValueToString and GetDigitFormat apply the shared decimal-places and trailing-zero
 * settings to both the general and scientific text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SellaVan.Common;
using Constants = SellaVan.Common.Constants;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class DoubleToken : LinearContainerToken, IDoubleToken
    {
        public double Value { get; private set; }


        public DoubleToken(IExpressionManager manager, double value)
            : base(manager)
        {
            Value = value;

            // SetFormatResult is private and called only here, so the children reflect the format
            // in effect when the token is built.
            SetFormatResult();
        }

        private void SetFormatResult()
        {
            IResultFormat resultFormat = Manager.MathExpression.ResultFormat;
            switch (resultFormat.NumberFormat)
            {
                case Constants.NumberFormatNames.General:
                    FormatToGeneral();
                    break;
                case Constants.NumberFormatNames.Scientific:
                    FormatToScientific();
                    break;
                case Constants.NumberFormatNames.Engineering:
                    FormatToEngineering();
                    break;
                case Constants.NumberFormatNames.Fraction:
                    FormatToFraction();
                    break;
                default:
                    // Unknown format names fall back to ToString in the current culture, which
                    // keeps the sign inside the text instead of adding a MinusToken.
                    string value = Value.ToString();
                    this.Tokens.Add(new TextToken(Manager, value));
                    break;
            }
        }

        private void FormatToGeneral()
        {
            AddGeneralText(GetPreFormatted());
        }

        private void AddGeneralText(double val)
        {
            IResultFormat resultFormat = Manager.MathExpression.ResultFormat;

            string result;

            decimal dec;
            // The round-trip "R" text is parsed with decimal's default number style, which rejects
            // exponent notation, so a value whose text reads like "1E-05" takes the double branch.
            if (decimal.TryParse(val.ToString("R"), out dec))
            {
                result = ValueToString(resultFormat, dec); // works until 28 digits
            }
            else
            {
                result = ValueToString(resultFormat, val);
            }

            Tokens.Add(new TextToken(Manager, result));
        }

        private void FormatToScientific()
        {
            double value = GetPreFormatted();

            // Zero would make Log10 return negative infinity, so it gets exponent 0 and mantissa
            // 0. Example: 12345 gives Log10 about 4.09, exponent 4, mantissa 1.2345; 0.05 gives
            // about -1.30, exponent -2, mantissa 5.
            double logValue = value == 0 ? 0 : Math.Log10(value);

            double exponent = Math.Floor(logValue);
            double mantisa = value * Math.Pow(10, -exponent);

            BuildScientificTokens(mantisa, exponent);
        }

        private void FormatToEngineering()
        {
            double value = GetPreFormatted();

            double logValue = value == 0 ? 0 : Math.Log10(value);
            // Rounds the exponent down to a multiple of 3. For 12345, 4.09 / 3 is about 1.36,
            // floor 1, exponent 3, mantissa 12.345; for 0.05, about -0.43, floor -1, exponent -3,
            // mantissa 50.
            int exponent = (int)(Math.Floor(logValue / 3) * 3);
            double mantisa = value * Math.Pow(10, -exponent);

            // If rounding leaves the mantissa at 1000 or more, it moves into the next group so it
            // stays below 1000.
            if (mantisa >= 1000)
            {
                mantisa = mantisa / 1000;
                exponent += 3;
            }

            BuildScientificTokens(mantisa, exponent);
        }

        private void FormatToFraction()
        {
            double value = GetPreFormatted();

            int num = 0;
            int den = 0;

            // Seeds for the continued-fraction recurrence n(i) = a * n(i-1) + n(i-2), with
            // denominators built the same way.
            List<int> numerators = new List<int>() { 0, 1 };
            List<int> denominators = new List<int>() { 1, 0 };

            double maxNumerator = GetMaxNumerator(value);

            double error = value;
            double prevResultado = double.NaN;

            try
            {
                // Builds at most 11 convergents. It stops when the numerator exceeds maxNumerator,
                // keeping the previous num and den, when a convergent repeats, or when it equals
                // the value. For 0.75 the convergents are 0/1, then 1/1 with error about 3, then
                // 3/4, which matches. An integer such as 2 stops at 2/1.
                for (int i = 2; i <= 12; i++)
                {
                    int integerError = (int)Math.Floor(error);
                    numerators.Add((integerError * numerators[i - 1]) + numerators[i - 2]);
                    if (Math.Abs(numerators[i]) > maxNumerator)
                    {
                        break;
                    }

                    denominators.Add((integerError * denominators[i - 1]) + denominators[i - 2]);

                    num = numerators[i];
                    den = denominators[i];

                    double resultado = numerators[i] / (double)denominators[i];

                    if (resultado == prevResultado || resultado == value)
                    {
                        break;
                    }

                    prevResultado = resultado;
                    error = 1 / (error - integerError);
                }
            }
            catch
            {
                // The MinusToken already added by GetPreFormatted stays in front of this fallback
                // text.
                AddGeneralText(value);
                return;
            }

            DivToken result = new DivToken(Manager)
            {
                Dividend = new TextToken(Manager, num.ToString()),
                Divisor = new TextToken(Manager, den.ToString())
            };
            Tokens.Add(result);
        }

        private double GetPreFormatted()
        {
            // add the minus sign if negative value
            if (Value < 0)
            {
                // The sign token goes in before any other child, so each layout must call this
                // before adding its own tokens.
                Tokens.Add(new MinusToken(Manager));
            }

            return Math.Abs(Value);
        }

        private void BuildScientificTokens(double mantisa, double exponent)
        {
            IResultFormat resultFormat = Manager.MathExpression.ResultFormat;

            string strMantisa = ValueToString(resultFormat, mantisa);
            if (resultFormat.ExponentsAsE)
            {
                // The exponent always shows a sign and three digits: 4 becomes "+004" and -3
                // becomes "-003", giving for example "1.2345E+004".
                string result = strMantisa + "E" + exponent.ToString("+000;-000");

                TextToken tResult = new TextToken(Manager, result);
                Tokens.Add(tResult);
            }
            else
            {
                TextToken tMantisa = new TextToken(Manager, strMantisa);
                Tokens.Add(tMantisa);

                MultiplyToken tMultiply = new MultiplyToken(Manager);

                IMathToken tExpontent = new TextToken(Manager, Math.Abs(exponent).ToString());
                // The exponent text holds only the absolute value, so a negative exponent is
                // grouped as a MinusToken followed by the digits.
                if (exponent < 0)
                {
                    LinearContainerToken tExpontentMinus = new LinearContainerToken(Manager);
                    tExpontentMinus.Add(new MinusToken(Manager));
                    tExpontentMinus.Add(tExpontent);

                    tExpontent = tExpontentMinus;
                }

                PowerToken tPower = new PowerToken(Manager) { Mantisa = new TextToken(Manager, "10"), Exponent = tExpontent };

                Tokens.Add(tMultiply);
                Tokens.Add(tPower);
            }
        }

        /// <summary>
        /// A default-constructed NumberFormatInfo has culture-independent symbols. The empty group
        /// separator keeps the N format from inserting thousands separators.
        /// </summary>
        private static readonly System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo() { NumberGroupSeparator = "" };

        private static string ValueToString(IResultFormat resultFormat, object value)
        {
            string result = "";

            if (value is decimal)
            {
                // GetDigitFormat gives "0." plus one '#' per decimal place, so with 3 places 2.5
                // prints "2.5", 2.0 prints "2" and 1.23456 prints "1.235".
                string digitFormat = GetDigitFormat(resultFormat.DecimalPlaces);
                result = ((decimal)value).ToString(digitFormat);
            }
            else if (value is double)
            {
                string digitFormat = GetDigitFormat(resultFormat.DecimalPlaces);
                result = ((double)value).ToString(digitFormat);
            }

            // With trailing zeros on, the text is rebuilt with the N format, which pads to the
            // full place count: 3 places turn 2.5 into "2.500".
            if (resultFormat.TrailingZeros)
            {
                System.Text.StringBuilder strFormat = new System.Text.StringBuilder("{0:N").Append(resultFormat.DecimalPlaces).Append("}");
                result = string.Format(numberFormatInfo, strFormat.ToString(), value);
            }

            return result;
        }
        private static double GetMaxNumerator(double res)
        {
            // Multiplies by 10 until the fractional part is zero, shifting the decimal point out.
            // For example, 0.75 gives 75 and 2 stays 2. The result bounds the numerator in
            // FormatToFraction.
            double dec = res - Math.Floor(res);

            while (dec != 0)
            {
                dec = dec * 10;
                dec = dec - Math.Floor(dec);

                res *= 10;
            }

            return res;
        }

        private static string GetDigitFormat(int decimalPlaces)
        {
            System.Text.StringBuilder strFormat = new System.Text.StringBuilder("0.");

            while (decimalPlaces-- > 0)
            {
                strFormat.Append("#");
            }

            return strFormat.ToString();
        }
    }
}
