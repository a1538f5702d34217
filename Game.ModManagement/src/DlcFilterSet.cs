using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Game.ModManagement
{
    public class DlcFilterSet
    {
        /// <summary>
        /// Static, so one table is shared by all instances.
        /// </summary>
        public static DataTable SharedTable;
        public DlcFilterSet()
        {
        }

        /// <summary>
        /// Keeps the mods that a save depends on and that are not DLCs, writes them as the table
        /// "Mods" (Name, DisplayName) and returns them. profileSource and games are not read.
        /// </summary>
        public List<ModEntry> SaveFiltered(ProfileSource profileSource, List<ModEntry> modEntries, List<SaveEntry> saveEntries, List<DlcInfo> dlcs, List<GameInfo> games, string dataBasePath)
        {
            HashSet<string> usedNames = new HashSet<string>(saveEntries.SelectMany(s => s.Dependencies).Select(DependencyName));
            HashSet<string> dlcNames = new HashSet<string>(dlcs.Select(d => d.Name));
            List<ModEntry> filtered = modEntries.Where(m => usedNames.Contains(m.Name) && !dlcNames.Contains(m.Name)).ToList();

            DataTable table = ProfileDatabase.NewTable("Mods", "Name", "DisplayName");
            filtered.ForEach(m => table.Rows.Add(m.Name, m.DisplayName));
            ProfileDatabase.WriteTable(dataBasePath, table);

            return filtered;
        }

        /// <summary>Writes the plates that are not empty as the table "LicensePlates" (Save, Vehicle, Plate).</summary>
        public void SaveFiltered(Dictionary<string, Dictionary<string, string>> licensePlates, string dataBasePath)
        {
            DataTable table = ProfileDatabase.NewTable("LicensePlates", "Save", "Vehicle", "Plate");

            foreach (KeyValuePair<string, Dictionary<string, string>> save in licensePlates)
            {
                foreach (KeyValuePair<string, string> plate in save.Value.Where(p => !string.IsNullOrEmpty(p.Value)))
                {
                    table.Rows.Add(save.Key, plate.Key, plate.Value);
                }
            }

            ProfileDatabase.WriteTable(dataBasePath, table);
        }

        /// <summary>Writes the named saves as the table "SaveGameNames" (FolderName, Name).</summary>
        public void SaveFiltered(List<SaveGameName> saveGameNames, string dataBasePath)
        {
            DataTable table = ProfileDatabase.NewTable("SaveGameNames", "FolderName", "Name");
            saveGameNames.Where(n => !string.IsNullOrEmpty(n.Name)).ToList().ForEach(n => table.Rows.Add(n.FolderName, n.Name));
            ProfileDatabase.WriteTable(dataBasePath, table);
        }

        /// <summary>
        /// Writes the table "Saves" (FolderName, Name, Mods: the given mods the save depends on,
        /// separated by ';') and the table "Companies" (Code, JobOffers: their number).
        /// </summary>
        public void SaveFiltered(List<ModEntry> modEntries, List<SaveEntry> saveEntries, List<Company> companies, string dataBasePath)
        {
            HashSet<string> modNames = new HashSet<string>(modEntries.Select(m => m.Name));

            DataTable saves = ProfileDatabase.NewTable("Saves", "FolderName", "Name", "Mods");
            saveEntries.ForEach(s => saves.Rows.Add(s.FolderName, s.Name, string.Join(";", s.Dependencies.Select(DependencyName).Where(modNames.Contains))));
            ProfileDatabase.WriteTable(dataBasePath, saves);

            DataTable companyTable = ProfileDatabase.NewTable("Companies", "Code", "JobOffers");
            companies.ForEach(c => companyTable.Rows.Add(c.Code, c.JobOffers.Count.ToString()));
            ProfileDatabase.WriteTable(dataBasePath, companyTable);
        }

        /// <summary>
        /// Writes the DLCs that are not also mods as the table "Dlcs" (Name, DisplayName) and the
        /// games as the table "Games" (GameCode, GameName).
        /// </summary>
        public void SaveFiltered(List<DlcInfo> dlcs, List<ModEntry> modEntries, List<GameInfo> games, string dataBasePath)
        {
            HashSet<string> modNames = new HashSet<string>(modEntries.Select(m => m.Name));

            DataTable dlcTable = ProfileDatabase.NewTable("Dlcs", "Name", "DisplayName");
            dlcs.Where(d => !modNames.Contains(d.Name)).ToList().ForEach(d => dlcTable.Rows.Add(d.Name, d.DisplayName));
            ProfileDatabase.WriteTable(dataBasePath, dlcTable);

            DataTable gameTable = ProfileDatabase.NewTable("Games", "GameCode", "GameName");
            games.ForEach(g => gameTable.Rows.Add(g.GameCode, g.GameName));
            ProfileDatabase.WriteTable(dataBasePath, gameTable);
        }

        /// <summary>The name in a dependency "kind|name|shown name".</summary>
        private static string DependencyName(string dependency)
        {
            string[] parts = dependency.Split('|');
            return parts.Length > 1 ? parts[1] : parts[0];
        }
    }
}
