/*
 * Read-only, enumerable sequence of tokens that offers index access, the first and last items, a
 * count, and lookup of the tokens before and after a given token.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface ITokens : IEnumerable<IMathToken>
    {
        IMathToken this[int index] { get; }
        IMathToken Previous(IMathToken token);
        IMathToken Next(IMathToken token);
        IMathToken First { get; }
        IMathToken Last { get; }
        int Count { get; }
    }
}
