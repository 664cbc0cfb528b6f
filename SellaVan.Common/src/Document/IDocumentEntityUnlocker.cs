/*
 * Declares an unlocker whose only member, Dispose, comes from IDisposable.
 */
using System;

namespace SellaVan.Common.Document
{
    public interface IDocumentEntityUnlocker : IDisposable
    {
    }
}
