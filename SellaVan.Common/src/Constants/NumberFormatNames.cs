/*
 * Four number formats, each of which can also be reached under a second alias name.
 */
namespace SellaVan.Common.Constants
{
    public enum NumberFormatNames
    {
        General,
        Scientific,
        Engineering,
        Fraction,
        /// <summary>
        /// The aliases Real, Float, Complex and Rational share the values 0 to 3 with General
        /// through Fraction.
        /// </summary>
        Real = General,
        Float = Scientific,
        Complex = Engineering,
        Rational = Fraction
    }
}
