using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Game.ModManagement
{
    /// <summary>
    /// What ProfileUpdater read from the profile folder last, kept in memory until the next read.
    /// </summary>
    public static class ProfileCache
    {
        private static List<ModEntry> modEntries = new List<ModEntry>();
        private static List<Company> companies = new List<Company>();
        private static List<SaveEntry> saveEntries = new List<SaveEntry>();
        private static List<SaveGameName> saveGameNames = new List<SaveGameName>();
        private static Dictionary<string, Dictionary<string, string>> licensePlates = new Dictionary<string, Dictionary<string, string>>();
        private static List<DlcInfo> dlcs = new List<DlcInfo>();
        private static List<GameInfo> games = new List<GameInfo>();

        public static List<ModEntry> GetModEntries() => modEntries;

        public static List<Company> GetCompanies() => companies;

        public static List<SaveEntry> GetSaveEntries() => saveEntries;

        public static List<SaveGameName> GetSaveGameNames() => saveGameNames;

        /// <summary>Per save folder: unit name of each vehicle or trailer, and its plate.</summary>
        public static Dictionary<string, Dictionary<string, string>> GetLicensePlates() => licensePlates;

        public static List<DlcInfo> GetDlcs() => dlcs;

        public static List<GameInfo> GetGames() => games;

        /// <summary>
        /// Reads the profile folder: active mods (profile.sii), saves and their DLCs (info.sii),
        /// companies and licence plates (each save's game.sii). The names of the saves are taken from
        /// currentSaveGameNames (folder, name) when given.
        /// </summary>
        internal static void Load(string profilePath, GameInfo gameInfo, Dictionary<string, string> currentSaveGameNames)
        {
            modEntries = ProfileService.ReadActiveMods(profilePath);
            saveEntries = ProfileService.ReadSaveEntries(profilePath);
            // When no names are given, they are taken from the save entries themselves.
            saveGameNames = currentSaveGameNames == null
                ? saveEntries.Select(s => new SaveGameName { FolderName = s.FolderName, Name = s.Name }).ToList()
                : currentSaveGameNames.Select(n => new SaveGameName { FolderName = n.Key, Name = n.Value }).ToList();
            // A dependency such as dlc|abc|Abc Pack gives Name abc and DisplayName Abc Pack.
            // dlc|abc alone gives abc for both. Grouping lists each DLC once across all saves,
            // taking the display name of the first entry met.
            dlcs = saveEntries.SelectMany(s => s.Dependencies)
                .Select(d => d.Split('|'))
                .Where(d => d.Length > 1 && d[0] == "dlc")
                .GroupBy(d => d[1])
                .Select(d => new DlcInfo { Name = d.Key, DisplayName = d.First().Length > 2 ? d.First()[2] : d.Key })
                .ToList();
            games = gameInfo == null ? new List<GameInfo>() : new List<GameInfo> { gameInfo };
            // New instances are made on each load. A collection fetched before Load keeps the
            // previous data.
            companies = new List<Company>();
            licensePlates = new Dictionary<string, Dictionary<string, string>>();

            foreach (SaveEntry saveEntry in saveEntries)
            {
                Dictionary<string, string> plates = new Dictionary<string, string>();

                foreach (SiiUnit unit in SiiText.ReadUnits(Path.Combine(profilePath, SiiText.SavesFolder, saveEntry.FolderName, SiiText.GameFile)))
                {
                    // Only units named company.volatile.<code> count; the prefix is cut off to
                    // give the code.
                    string code = unit.Name.StartsWith("company.volatile.") ? unit.Name.Substring("company.volatile.".Length) : null;
                    // The first save that holds a company code wins. The same company in later
                    // saves keeps the job offers read first.
                    if (unit.ClassName == "company" && code != null && !companies.Any(c => c.Code == code))
                    {
                        companies.Add(new Company { Code = code, JobOffers = unit.GetArray("job_offer") });
                    }

                    string plate = unit.Get("license_plate");
                    if (plate != null)
                    {
                        // Keyed by unit name, so a name repeated in one file keeps the last plate
                        // read.
                        plates[unit.Name] = plate;
                    }
                }

                // Every save gets an entry, even an empty one when its game.sii is absent or not
                // readable as text.
                licensePlates[saveEntry.FolderName] = plates;
            }
        }
    }
}
