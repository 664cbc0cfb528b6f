/*
 * Declares four empty container token kinds; a plus with a line break is a vertical, and hence
 * dynamic, container token.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface ILinearContainerToken : IDynamicContainerToken
    {
    }

    public interface IStaticContainerToken : IContainerToken
    {
    }

    public interface IVerticalContainerToken : IDynamicContainerToken
    {
    }

    public interface IPlusWithLineBreakToken : IVerticalContainerToken
    {
    }
}
