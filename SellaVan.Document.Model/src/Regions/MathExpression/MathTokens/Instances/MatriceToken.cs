/*
 * Matrix container whose cells sit in one flat list in row-major order, shaped by Rows and
 * Columns. The indexer and FindCoordinates use 1-based rows and columns. InsertCells and
 * DeleteCells take 0-based positions, edit the list in place, invalidate the token through the
 * manager and then reset the expression's editing line.
 */
using System;
using System.Collections.Generic;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class MatriceToken : StaticContainerToken, IMatriceToken
    {
        public int Rows { get; private set; }

        public int Columns { get; private set; }


        private static IEnumerable<IMathToken> CreateDefaultTokens(IExpressionManager manager, int tokensCount)
        {
            List<IMathToken> tokens = new List<IMathToken>(tokensCount);

            for (int i = 0; i < tokensCount; i++)
            {
                tokens.Add(new TextToken(manager));
            }

            return tokens;
        }

        public MatriceToken(IExpressionManager manager, int rows, int columns)
            : this(manager, rows, columns, CreateDefaultTokens(manager, rows * columns))
        {
        }

        public MatriceToken(IExpressionManager manager, int rows, int columns, IEnumerable<IMathToken> tokens)
            : base(manager)
        {
            Rows = rows;
            Columns = columns;

            Tokens.AddRange(tokens);
        }


        public IMathToken this[int row, int column]
        {
            get
            {
                if (row < 1 || column < 1)
                    return null;

                // In a 2x3 matrix, row 2, column 1 gives 1 * 3 + 1 = 4, so list position 3.
                int index = ((row - 1) * Columns) + column;
                return Tokens[index - 1];
            }
            set
            {
                int index = ((row - 1) * Columns) + column;
                Manager.Replace(this, index - 1, value);
            }
        }


        public void FindCoordinates(IMathToken token, out int row, out int column, out bool infixPosition)
        {
            row = -1;
            column = -1;

            // A token not in the list gives num 0 and leaves both outputs at -1. In a 2x3 matrix,
            // position 4 gives num 5, row 2, column 2; position 5 gives num 6, remainder 0, column
            // 3.
            int num = this.Tokens.IndexOf(token as MathToken) + 1;
            if (num != 0)
            {
                row = (int)Math.Ceiling((double)num / (double)Columns);
                int rest = num % Columns;
                column = rest != 0 ? rest : Columns;
            }

            infixPosition = Manager.MathExpression.EditingLine.InfixPosition;
        }

        public void InsertCells(int positionRow, int positionColumn, int rowsCount, int columnCount)
        {
            // Columns go in first, over the old row count, and each index uses the widened width.
            // Example: for a b / c d with positionColumn 1 and one column, cells go in at 1 and
            // then 4, giving a X b / c Y d.
            for (int i = 1; i <= Rows; i++)
            {
                for (int j = positionColumn; j < positionColumn + columnCount; j++)
                {
                    int index = (i - 1) * (this.Columns + columnCount) + j;
                    Tokens.Insert(index, new TextToken(Manager));
                }
            }

            this.Columns += columnCount;

            for (int i = positionRow; i < positionRow + rowsCount; i++)
            {
                for (int j = 1; j <= Columns; j++)
                {
                    // New rows are then inserted at the new width, starting at 0-based row
                    // positionRow.
                    int index = (i * Columns) + j - 1;
                    Tokens.Insert(index, new TextToken(Manager));
                }
            }

            this.Rows += rowsCount;

            Manager.InvalidateToken(this);

            IEditingLineToken editingLine = Manager.MathExpression.EditingLine;
            // Passes a new List copy of the current editing-line tokens, with its initial position
            // and infix flag unchanged.
            editingLine.SetEditingLineTokens(editingLine.InitialPosition, new List<IMathToken>(editingLine.Tokens), editingLine.InfixPosition);
        }

        public void DeleteCells(int positionRow, int positionColumn, int rowsCount, int columnCount)
        {
            // Works backwards from the last row and highest column, so each RemoveAt leaves the
            // indices still to be used unchanged.
            for (int i = Rows; i >= 1; i--)
            {
                for (int j = positionColumn + columnCount - 1; j >= positionColumn; j--)
                {
                    int index = (i - 1) * Columns + j;
                    Tokens.RemoveAt(index);
                }
            }

            this.Columns -= columnCount;

            for (int i = positionRow + rowsCount - 1; i >= positionRow; i--)
            {
                for (int j = Columns; j >= 1; j--)
                {
                    int index = (i * Columns) + j - 1;
                    Tokens.RemoveAt(index);
                }
            }

            this.Rows -= rowsCount;

            Manager.InvalidateToken(this);

            IEditingLineToken editingLine = Manager.MathExpression.EditingLine;
            // Resets the editing line onto the matrix itself, since the cells it pointed at may
            // have been removed.
            editingLine.SetEditingLineTokens(this, editingLine.InfixPosition);
        }
    }
}
