using SellaVan.Core.Common;

namespace SellaVan.Core
{
    public partial class SemanticAnalysis
    {
        internal void initialize()
        {
            init_variables();
            functions.Clear();
            functions.AddRange(Functions.getFunctions);
            stack.Clear();
        }

        /// <summary>
        /// Body of a function known to the analysis only by its signature: it is never run.
        /// </summary>
        internal value empty_func<TParameters, TEvaluator>(TParameters parameters, TEvaluator evaluator)
        {
            return value.RNone;
        }
    }
}
