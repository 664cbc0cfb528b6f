/*
 * Base token contract: a Guid identity, a parent container, the previous and next siblings, the
 * token's own index within its parent, and a property bag.
 */
using System;

namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IMathToken
    {
        Guid Id { get; }
        IContainerToken Parent { get; }
        IMathToken Previous { get; }
        IMathToken Next { get; }
        int IndexOfThis { get; }
        ITokenProperties Properties { get; }
    }
}
