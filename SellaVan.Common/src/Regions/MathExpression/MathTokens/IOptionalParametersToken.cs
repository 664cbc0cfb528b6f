/*
 * Static container token whose single Content child can be read and replaced.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IOptionalParametersToken : 
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        IMathToken Content { get; set; }
    }
}
