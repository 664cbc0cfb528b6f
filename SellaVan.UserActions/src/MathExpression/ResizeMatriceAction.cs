/*
 * Undoable insertion or deletion of a block of rows and columns in a matrix token. Insertion
 * passes the given position and counts straight through. Deletion first adjusts them in the
 * constructor and saves the cells of the rows and columns about to go; on undo it inserts the same
 * block again and then writes the saved cells back. Redo repeats the matrix call without saving
 * again, reusing the cells kept by the first Do.
 */
using System.Collections.Generic;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class ResizeMatriceAction : IUndoableAction
    {
        private List<List<IMathToken>> oldRows;
        private List<List<IMathToken>> oldColumns;

        public ResizeMatriceAction(IMatriceToken matrice, int positionRow, int positionColumn, int rows, int columns, bool insertCells)
        {
            InsertCells = insertCells;
            Matrice = matrice;
            PositionRow = positionRow;
            PositionColumn = positionColumn;
            Rows = rows;
            Columns = columns;

            // For deletion the position is moved down by one and the counts are cut to what fits;
            // for example, a 3-row matrix with position 2 and 5 rows gives PositionRow 1 and Rows
            // 2.
            if (!InsertCells)
            {
                PositionRow -= 1;
                PositionColumn -= 1;

                if (PositionRow + Rows > Matrice.Rows)
                    Rows = Matrice.Rows - PositionRow;

                if (PositionColumn + Columns > Matrice.Columns)
                    Columns = Matrice.Columns - PositionColumn;

                // A count covering the whole matrix becomes zero, so position 1 with 3 rows on a
                // 3-row matrix deletes no rows.
                if (Rows == Matrice.Rows)
                    Rows = 0;

                if (Columns == Matrice.Columns)
                    Columns = 0;
            }

            oldRows = new List<List<IMathToken>>();
            oldColumns = new List<List<IMathToken>>();
        }

        public IMatriceToken Matrice { get; private set; }
        public int PositionRow { get; private set; }
        public int PositionColumn { get; private set; }
        public int Rows { get; private set; }
        public int Columns { get; private set; }
        public bool InsertCells { get; set; }

        public void Do()
        {
            if (InsertCells)
                Matrice.InsertCells(PositionRow, PositionColumn, Rows, Columns);
            else
            {
                // Cells must be saved before DeleteCells runs, or Undo would have nothing to
                // restore.
                StoreOldValues();
                Matrice.DeleteCells(PositionRow, PositionColumn, Rows, Columns);
            }
        }

        public void Undo()
        {
            if (!InsertCells)
            {
                Matrice.InsertCells(PositionRow, PositionColumn, Rows, Columns);
                RestoreOldValues();
            }
            else
                Matrice.DeleteCells(PositionRow, PositionColumn, Rows, Columns);
        }

        public void Redo()
        {
            if (InsertCells)
                Matrice.InsertCells(PositionRow, PositionColumn, Rows, Columns);
            else
                Matrice.DeleteCells(PositionRow, PositionColumn, Rows, Columns);
        }

        private void StoreOldValues()
        {
            oldRows.Clear();
            // The indexer counts from 1, so the saved rows run from PositionRow + 1 to PositionRow
            // + Rows, each holding every column.
            for (int i = PositionRow + 1; i <= Rows + PositionRow && i <= Matrice.Rows; i++)
            {
                List<IMathToken> line = new List<IMathToken>();
                for (int j = 0; j < Matrice.Columns; j++)
                    line.Add(Matrice[i,j + 1]);
                oldRows.Add(line);
            }

            oldColumns.Clear();
            for (int i = PositionColumn + 1; i <= Columns + PositionColumn && i <= Matrice.Columns; i++)
            {
                List<IMathToken> column = new List<IMathToken>();
                for (int j = 0; j < Matrice.Rows; j++)
                    column.Add(Matrice[j + 1, i]);
                oldColumns.Add(column);
            }
        }

        /// <summary>
        /// Saved rows and columns go back at the offsets they were read from; a cell lying in both
        /// a saved row and a saved column is written twice with the same token.
        /// </summary>
        private void RestoreOldValues()
        {
            for (int i = 0; i < oldRows.Count; i++)
            {
                List<IMathToken> line = oldRows[i];
                for (int j = 0; j < line.Count; j++)
                    Matrice[PositionRow + 1 + i, j + 1] = line[j];
            }

            for (int i = 0; i < oldColumns.Count; i++)
            {
                List<IMathToken> column = oldColumns[i];
                for (int j = 0; j < column.Count; j++)
                    Matrice[j + 1, PositionColumn + 1 + i] = column[j];
            }
        }
    }
}
