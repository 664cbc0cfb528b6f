/*
 * Declares the programming region types: a base combining the region, look, error-highlighting and
 * calculation marker interfaces, a container variant that is also a static region container, and
 * empty else, end-if, next and exit-for regions.
 */
using SellaVan.Common.Calculator;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.MathProgramming
{
    public interface IProgrammingRegion : IRegion, IRegionLook, IErrorHighlighting, ICalculationIsNecessary
    {
    }

    public interface IProgrammingContainerRegion : IProgrammingRegion, IStaticRegionContainer
    {
    }

    public interface IElseRegion : IProgrammingRegion
    {
    }

    public interface IEndIfRegion : IProgrammingRegion
    {
    }

    public interface INextRegion : IProgrammingRegion
    {
    }

    public interface IExitForRegion : IProgrammingRegion
    {
    }
}
