using System.Collections.Generic;
using System.Data;
using System.IO;
using Game.ModManagement;

namespace SyteZa.BusinessLogic
{
    /// <summary>
    /// Lists the save files of a location (a profile folder) for frmMapDataMigration.
    /// </summary>
    public class SaveFile
    {
        /// <summary>
        /// One row per save (game.sii) of the profile <paramref name="location"/>: its path
        /// (SaveFileXmlTags.FileValue) and the save's name the main window shows (SaveFileXmlTags.FileName);
        /// null when there is none.
        /// </summary>
        public DataTable SaveFileByLocationDb(string location)
        {
            List<SaveEntry> saves = ProfileService.ReadSaveEntries(location);
            if (saves.Count == 0)
            {
                return null;
            }
            DataTable table = new DataTable();
            table.Columns.Add(Utilities.DataManipulation.SaveFileXmlTags.FileValue());
            table.Columns.Add(Utilities.DataManipulation.SaveFileXmlTags.FileName());
            foreach (SaveEntry save in saves)
            {
                table.Rows.Add(Path.Combine(location, SiiText.SavesFolder, save.FolderName, SiiText.GameFile), save.Name);
            }
            return table;
        }
    }
}
