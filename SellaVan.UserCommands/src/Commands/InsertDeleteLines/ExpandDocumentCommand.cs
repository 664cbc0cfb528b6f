/*
 * Expands a region container by running an InsertLinesMetaAction with the given container, top
 * offset and number of points. It calls the action's Do directly rather than through a document
 * history.
 */
using SellaVan.Common.Commands.Interfaces.InsertDeleteLines;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.InsertDeleteLines;

namespace SellaVan.UserCommands.Commands.InsertDeleteLines
{
    internal class ExpandDocumentCommand : IExpandDocumentCommand
    {
        public void Execute(IStaticRegionContainer innerContainer, double topOffset, double insertPoints)
        {
            new InsertLinesMetaAction(innerContainer, topOffset, insertPoints).Do();
        }
    }
}
