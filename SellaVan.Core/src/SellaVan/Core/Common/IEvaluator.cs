/*
 * What built-in functions may ask of the evaluator running them.
 */
using System;
using SellaVan.Common.Utils.CoreMessages;

namespace SellaVan.Core.Common
{
  public interface IEvaluator
  {
    SellaVan.Common.Drawing.IDrawing drawing();

    value get_variable(string name, Guid startId, Guid endId);

    Tuple<value, bool> try_get_variable(string name);

    void OnRuntimeError(CoreMessage message);
  }
}
