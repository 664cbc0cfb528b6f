using System.Collections.Generic;

namespace SellaVan.Common.Factories
{
    /// <summary>
    /// Provides access to a set of factories.
    /// </summary>
    public interface IFactoryProvider
    {
        IEnumerable<FactoryElement> GetFactories();
    }
}
