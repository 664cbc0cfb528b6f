/*
 * A linear container token that can also be edited dynamically; ShowClosingBracket reads its
 * closing-bracket state and CloseBracket sets that state.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IBracketToken :
        ILinearContainerToken,
        IDynamicContainerToken
    {
        bool ShowClosingBracket { get; }
        void CloseBracket(bool bracketClosed);
    }
}
