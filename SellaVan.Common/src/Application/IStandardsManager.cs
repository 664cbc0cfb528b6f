/*
 * Declares the default standard name and a map from each standard to its languages.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Application
{
    public interface IStandardsManager
    {
        string DefaultStandard { get; }

        Dictionary<string, IEnumerable<string>> StandardsAndLanguages { get; }
    }
}
