/*
 * Contract that inserts or deletes rows and columns of a matrice token at a row and column
 * position; both methods share one signature.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IResizeMatriceCommand : ICommand
    {
        void ExecuteInsert(int positionRow, int positionColumn, int rows, int columns, IMatriceToken matrice);
        void ExecuteDelete(int positionRow, int positionColumn, int rows, int columns, IMatriceToken matrice);
    }
}
