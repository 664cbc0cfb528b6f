/*
 * Builds a two-dimensional table from rows; rows of different lengths give no table.
 */
using Microsoft.FSharp.Core;

namespace SellaVan.Core
{
    internal static class Array2DModule
    {
        /// <summary>
        /// Returns None for ragged input and otherwise a copy of the rows as a rectangular table.
        /// </summary>
        internal static FSharpOption<string[,]> tryInitialize(string[][] rows)
        {
            // The first row sets the column count; with no rows it is 0, giving Some of an empty
            // 0-by-0 table.
            int columns = rows.Length > 0 ? rows[0].Length : 0;
            string[,] table = new string[rows.Length, columns];
            for (int i = 0; i < rows.Length; i++)
            {
                // For [[a,b],[c]] the second row has length 1, not 2, so the partly filled table
                // is discarded.
                if (rows[i].Length != columns)
                    return FSharpOption<string[,]>.None;
                for (int j = 0; j < columns; j++)
                    table[i, j] = rows[i][j];
            }
            return FSharpOption<string[,]>.Some(table);
        }
    }
}
