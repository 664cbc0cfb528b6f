/*
 * Holds a document's display name and its settable file name, with a Changed event and a link back
 * to its entity.
 */
using System;

namespace SellaVan.Common.Document
{
    public interface IDocumentInfo
    {
        string Name { get; }
        string FileName { get; set; }

        event EventHandler Changed;
        IDocumentEntity Document { get;}
    }
}
