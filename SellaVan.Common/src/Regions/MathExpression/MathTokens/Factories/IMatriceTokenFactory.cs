/*
 * Creates a matrix token with given row and column counts, either empty or filled from a sequence
 * of tokens.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IMatriceTokenFactory : ITokenFactory
    {
        IMatriceToken New(int rows, int columns);
        IMatriceToken New(int rows, int columns, IEnumerable<IMathToken> tokens);
    }
}
