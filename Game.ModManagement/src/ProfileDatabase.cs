using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace Game.ModManagement
{
    /// <summary>
    /// The profile database (ProfileDataBasePath): the profile's SQLite file, which also holds the
    /// map tool's routes tables. Writing a table replaces the table of that name only.
    /// </summary>
    internal static class ProfileDatabase
    {
        public static DataSet Read(string filePath)
        {
            DataSet dataSet = new DataSet(nameof(ProfileDatabase));

            // Checked first because opening a missing file with SQLite creates an empty one. A
            // missing file gives an empty DataSet.
            if (File.Exists(filePath))
            {
                using (SQLiteConnection connection = Open(filePath))
                {
                    // All names are read and this reader is closed before any table is queried on
                    // the same connection.
                    List<string> tableNames = new List<string>();
                    using (SQLiteCommand command = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", connection))
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            tableNames.Add(reader.GetString(0));
                        }
                    }

                    foreach (string tableName in tableNames)
                    {
                        using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM " + Quote(tableName), connection))
                        using (DbDataReader reader = command.ExecuteReader())
                        {
                            dataSet.Tables.Add(tableName).Load(reader);
                        }
                    }
                }
            }

            return dataSet;
        }

        public static void WriteTable(string filePath, DataTable table)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
            // SQLite creates a missing database file but not its folder.
            Directory.CreateDirectory(folder);

            string[] columns = table.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName)).ToArray();
            // Parameters are positional. Columns a, b give INSERT INTO "t" VALUES ($p0, $p1),
            // filled from row[0] and row[1].
            string insert = "INSERT INTO " + Quote(table.TableName) + " VALUES (" + string.Join(", ", columns.Select((c, i) => "$p" + i)) + ")";

            using (SQLiteConnection connection = Open(filePath))
            {
                // The table is dropped and recreated each time, so its old rows and column types
                // are lost. Every column becomes TEXT, whatever the DataColumn type.
                using (SQLiteCommand command = new SQLiteCommand("DROP TABLE IF EXISTS " + Quote(table.TableName) + "; CREATE TABLE " + Quote(table.TableName) + " (" + string.Join(", ", columns.Select(c => c + " TEXT")) + ")", connection))
                {
                    command.ExecuteNonQuery();
                }

                foreach (DataRow row in table.Rows)
                {
                    using (SQLiteCommand command = new SQLiteCommand(insert, connection))
                    {
                        for (int i = 0; i < columns.Length; i++)
                        {
                            command.Parameters.AddWithValue("$p" + i, row[i]);
                        }

                        // No transaction wraps the loop, so each row is committed on its own. An
                        // error leaves in place the rows written before it.
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>A new table with string columns of the given names.</summary>
        public static DataTable NewTable(string tableName, params string[] columns)
        {
            DataTable table = new DataTable(tableName);

            foreach (string column in columns)
            {
                table.Columns.Add(column, typeof(string));
            }

            return table;
        }

        /// <summary>
        /// The caller owns the open connection and must dispose it.
        /// </summary>
        private static SQLiteConnection Open(string filePath)
        {
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + filePath);
            connection.Open();
            return connection;
        }

        /// <summary>A table or column name as an SQL identifier.</summary>
        private static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    }
}
