/*
 * Names a translation group and lists the document standards it covers.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Document.Translations
{
    public interface ITranslationGroup
    {
        string GroupName { get; }
        IEnumerable<DocumentStandard> DocumentStandards { get; }
    }
}
