/*
 * A multiplication operation token that carries a MultiplyTypeEnum mark style.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IMultiplyToken : IOperationToken, IMathToken
    {
        MultiplyTypeEnum MultiplyType { get; }
    }

    public enum MultiplyTypeEnum
    {
        None,
        Small,
        Large,
        LargeSolid,
        X,
        /// <summary>
        /// This alias has the same value as None, so the two compare equal.
        /// </summary>
        WithoutMark = None
    }
}
