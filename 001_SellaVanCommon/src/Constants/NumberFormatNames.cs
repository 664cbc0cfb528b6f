namespace SellaVan.Common.Constants
{
    public enum NumberFormatNames
    {
        General,
        Scientific,
        Engineering,
        Fraction,
        Real,
        Float,
        Complex,
        Rational
    }
}
