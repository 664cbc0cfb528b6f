/*
 * Static container token laid out as a grid of Rows by Columns cells, read and written by row and
 * column. FindCoordinates returns the cell of a given token together with an infix flag.
 * InsertCells and DeleteCells take a starting row and column plus counts of rows and columns.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IMatriceToken : IStaticContainerToken, IContainerToken, IMathToken
    {
        int Rows { get; }
        int Columns { get; }
        IMathToken this[int row, int column] { get; set; }

        void FindCoordinates(IMathToken token, out int row, out int column, out bool infixPosition);
        void InsertCells(int positionRow, int positionColumn, int rowsCount, int columnCount);
        void DeleteCells(int positionRow, int positionColumn, int rowsCount, int columnCount);
    }
}
