using System;
using System.IO;
using System.Data.Odbc;
using SellaVan.Core.Common;
using SellaVan.Common.Utils;

namespace SellaVan.Core.Database
{
    /// <remarks>
    /// Description: Manage the connexion to database
    /// </remarks>
    public static class DatabaseManager
    {
        public static value GetData(string dataSource, string scriptFile)
        {
            MatriceReader matriceReader = new MatriceReader();
            // Create a new connection
            string connectionString = string.Format("DSN={0}", dataSource);

            using (OdbcConnection conn = new OdbcConnection(connectionString))
            {
                // Set timeout
                conn.ConnectionTimeout = 5;
                // Open the connection
                conn.Open();

                using (OdbcCommand myCommand = conn.CreateCommand())
                {
                    // Set the script text
                    myCommand.CommandText = GetSqlFromFile(scriptFile);

                    // Execute the request and read as a matrix
                    using (OdbcDataReader reader = myCommand.ExecuteReader())
                    {
                        return matriceReader.Read(reader);
                    }
                }
            }
        }

        private static string GetSqlFromFile(string selectionFile)
        {
            // Test if file is relative or absolute
            try
            {
                Uri temp = new Uri(selectionFile);
            }
            catch
            {
                // Get the path of the current file
                Uri documentPath = new Uri(Program.Instance.Documents.ActiveDocument.Path);
                Uri fullPath = new Uri(documentPath, selectionFile);
                selectionFile = Uri.UnescapeDataString(fullPath.AbsolutePath);
            }

            // Read the script file
            using (StreamReader reader = new StreamReader(selectionFile))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
