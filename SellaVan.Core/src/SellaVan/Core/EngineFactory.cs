/*
 * Gives the calculation worker an engine that reads its regions and reports to it.
 */
using SellaVan.Common.Calculator;

namespace SellaVan.Core
{
    public static class EngineFactory
    {
        public static IEngine GetEngine(ICalculationWorker provider)
        {
            return new Engine(provider);
        }
    }
}
