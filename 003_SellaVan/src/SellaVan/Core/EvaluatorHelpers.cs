using System;
using SellaVan.Common.Utils.CoreMessages;

namespace SellaVan.Core
{
  public partial class Evaluator
  {
    void SellaVan.Core.Common.IEvaluator.OnRuntimeError(CoreMessage message)
    {
      this.runtimeError.Trigger(message);
    }
  }
}
