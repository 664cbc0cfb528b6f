/*
 * Static container token whose String child is typed as a text token rather than a general token.
 */
using System;

namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IStringToken :
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        ITextToken String { get; }
    }
}
