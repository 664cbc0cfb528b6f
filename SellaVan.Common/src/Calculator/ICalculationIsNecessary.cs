/*
 * A memberless marker, implemented by the drawing-end and programming region interfaces.
 */
namespace SellaVan.Common.Calculator
{
    public interface ICalculationIsNecessary
    {
    }
}
