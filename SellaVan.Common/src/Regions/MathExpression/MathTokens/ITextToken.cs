/*
 * Container token whose children are added, inserted and removed as symbol tokens, and whose
 * content is read back as a string through GetText.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface ITextToken: IContainerToken, IMathToken
    {
        string GetText();

        void Add(ISymbolToken token);

        void Insert(int index, ISymbolToken token);

        void Remove(ISymbolToken token);
    }
}
