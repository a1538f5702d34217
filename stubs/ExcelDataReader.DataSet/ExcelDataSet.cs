// Replaces the AsDataSet extension of the package ExcelDataReader.DataSet, which is not served:
// one DataTable per sheet, named like the sheet, columns Column0..N, no header row (its default).
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration)
        {
            DataSet dataSet = new DataSet();
            do
            {
                DataTable table = dataSet.Tables.Add(reader.Name);
                for (int i = 0; i < reader.FieldCount; i++)
                    table.Columns.Add("Column" + i, typeof(object));
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = reader.GetValue(i);
                    table.Rows.Add(values);
                }
            }
            while (reader.NextResult());
            return dataSet;
        }
    }
}
