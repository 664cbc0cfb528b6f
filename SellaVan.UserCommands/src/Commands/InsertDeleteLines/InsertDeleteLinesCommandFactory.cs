/*
 * Gives out the delete-lines, insert-lines and expand-document commands through
 * IInsertDeleteLinesCommandFactory, with a new instance on every property read.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.InsertDeleteLines;
using SellaVan.Common.Factories;
using SellaVan.Common.Menu.Validators;

namespace SellaVan.UserCommands.Commands.InsertDeleteLines
{
   [Factory(typeof(IInsertDeleteLinesCommandFactory))]
    internal class InsertDeleteLinesCommandFactory : IInsertDeleteLinesCommandFactory
    {
        public IDeleteLinesCommand Delete
        {
            get { return new DeleteLinesCommand(); }
        }

        public IInsertLinesCommand Insert
        {
            get { return new InsertLinesCommand(); }
        }

        public IExpandDocumentCommand Expand
        {
            get { return new ExpandDocumentCommand(); }
        }
    }
}
