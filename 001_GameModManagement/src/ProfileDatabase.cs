using System.Data;
using System.IO;

namespace Game.ModManagement
{
    /// <summary>
    /// The profile database (ProfileDataBasePath): one file holding named tables, written as a
    /// DataSet in XML with its schema. Writing a table replaces the table of that name only.
    /// </summary>
    internal static class ProfileDatabase
    {
        public static DataSet Read(string filePath)
        {
            DataSet dataSet = new DataSet(nameof(ProfileDatabase));

            if (File.Exists(filePath))
            {
                dataSet.ReadXml(filePath, XmlReadMode.ReadSchema);
            }

            return dataSet;
        }

        public static void WriteTable(string filePath, DataTable table)
        {
            DataSet dataSet = Read(filePath);

            if (dataSet.Tables.Contains(table.TableName))
            {
                dataSet.Tables.Remove(table.TableName);
            }

            dataSet.Tables.Add(table);

            string folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
            Directory.CreateDirectory(folder);
            dataSet.WriteXml(filePath, XmlWriteMode.WriteSchema);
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
    }
}
