using System.Data;
using System.IO;
using System.Linq;

namespace SyteZa.BusinessLogic
{
    /// <summary>
    /// Lists the save files of a location (a profile folder) for frmMapDataMigration.
    /// </summary>
    public class SaveFile
    {
        /// <summary>
        /// One row per text save (game.sii) under <paramref name="location"/>: its path
        /// (SaveFileXmlTags.FileValue) and its save folder's name (SaveFileXmlTags.FileName);
        /// null when there is none.
        /// </summary>
        public DataTable SaveFileByLocationDb(string location)
        {
            if (!Directory.Exists(location))
            {
                return null;
            }
            string[] files = Directory.GetFiles(location, Constants.SharedMessages.file_nhsf, SearchOption.AllDirectories).OrderBy(f => f).ToArray();
            if (files.Length == 0)
            {
                return null;
            }
            DataTable table = new DataTable();
            table.Columns.Add(Utilities.DataManipulation.SaveFileXmlTags.FileValue());
            table.Columns.Add(Utilities.DataManipulation.SaveFileXmlTags.FileName());
            foreach (string file in files)
            {
                table.Rows.Add(file, Path.GetFileName(Path.GetDirectoryName(file)));
            }
            return table;
        }
    }
}
