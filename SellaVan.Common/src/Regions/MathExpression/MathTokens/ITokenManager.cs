/*
 * Exposes the token builder through Create, together with the editing-line token.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface ITokenManager
    {
        ITokenBuilder Create { get; }

        IEditingLineToken EditingLineToken { get; }
    }
}
