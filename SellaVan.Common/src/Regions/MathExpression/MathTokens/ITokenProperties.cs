/*
 * A property bag for a token, keyed by string, that can copy its entries into another bag.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface ITokenProperties
    {
        void CopyTo(ITokenProperties destination);
        object this[string key] { get; set; }
    }
}
