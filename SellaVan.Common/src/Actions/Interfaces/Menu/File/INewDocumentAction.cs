/*
 * Declares an action that exposes the document it produced.
 */
using SellaVan.Common.Document;

namespace SellaVan.Common.Actions.Interfaces.Menu.File
{
    public interface INewDocumentAction : IAction
    {
        IDocumentEntity Document { get; }
    }
}
