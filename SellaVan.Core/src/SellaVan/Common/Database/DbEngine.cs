/*
 * Reads the rows of a query through ODBC: the connection name is a DSN; each row comes back as
 * the text of its columns, a database null as null. A failure of the database is raised as the
 * engine's DatabaseError with the driver's message.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;

namespace SellaVan.Common.Database
{
    public static class DbEngine
    {
        public static string[][] readQuery(string connection, string query)
        {
            List<string[]> rows = new List<string[]>();
            try
            {
                Read(connection, query, rows);
            }
            catch (OdbcException e)
            {
                throw new SellaVan.Core.DatabaseError(e.Message);
            }
            return rows.ToArray();
        }

        private static void Read(string connection, string query, List<string[]> rows)
        {
            using (OdbcConnection conn = new OdbcConnection(string.Format("DSN={0}", connection)))
            {
                conn.Open();
                using (OdbcCommand command = conn.CreateCommand())
                {
                    command.CommandText = query;
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string[] row = new string[reader.FieldCount];
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                row[i] = reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture);
                            }
                            rows.Add(row);
                        }
                    }
                }
            }
        }
    }
}
