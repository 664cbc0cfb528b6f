/*
 * Reads every row of a data reader into one flat list of cells, row after row, and wraps that list
 * as a matrix value together with its row and column counts. Each cell is turned into
 * invariant-culture text and then sorted by type: empty text becomes a none value, text that
 * parses as a floating-point number becomes a number with no unit, and anything else stays a
 * string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using SellaVan.Core.Common;

namespace SellaVan.Core.Database
{
    internal class MatriceReader
    {
        public value Read(IDataReader reader)
        {
            int lineCount = 0;
            int fieldCount = reader.FieldCount;
            var elements = new List<value>();

            // The row count is not known in advance, so it is counted while reading.
            while (reader.Read())
            {
                for (int index = 0; index < fieldCount; index++)
                {
                    elements.Add(ReadValue(reader,index));
                }

                // Increase line count
                lineCount++;
            }

            return value.NewRMatrice(lineCount, fieldCount, ToFSharplist(elements));
        }

        private static value ReadValue(IDataReader reader, int index)
        {
            // Read values of the line and convert it to string
            string text = Convert.ToString(reader.GetValue(index), System.Globalization.CultureInfo.InvariantCulture);
            // Database null values also arrive here as empty text.
            if (text == string.Empty)
            {
                return value.RNone;
            }
            else
            {
                double number;
                // Try to convert into a double
                bool result = double.TryParse(
                    text,
                    System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture.NumberFormat,
                    out number
                );

                // If it is a string
                if (!result)
                {
                    return value.NewRString(text);
                }
                else
                {
                    return value.NewRNumber(number, Units.UNone );
                }
            }
        }

        private static FSharpList<TItemType> ToFSharplist<TItemType>(IEnumerable<TItemType> myList)
        {
            return ListModule.OfSeq<TItemType>(myList);
        }
    }
}
