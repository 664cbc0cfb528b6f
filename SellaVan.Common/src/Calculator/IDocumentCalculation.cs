/*
 * Declares starting, forcing and aborting document calculation, as sync and plain variants, plus
 * whether a calculation is in progress.
 */
namespace SellaVan.Common.Calculator
{
    public interface IDocumentCalculation
    {
        void ForceCalculate();

        void CalculateSync();

        void Calculate();

        void CalculationAbort();

        bool IsCalculationInProgress { get; }
    }
}
