/*
 * Container token with a child list that can change: tokens can be added one at a time or in bulk,
 * inserted at an index, removed by token or by index, and one sequence of tokens can be replaced
 * with another.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IDynamicContainerToken : IContainerToken, IMathToken
    {
        void Add(IMathToken token);
        void Add(IEnumerable<IMathToken> tokens);
        void Insert(int index, IMathToken token);
        void Remove(IMathToken token);
        void Remove(int index);
        void Replace(IEnumerable<IMathToken> oldTokens, IEnumerable<IMathToken> newTokens);
    }
}
