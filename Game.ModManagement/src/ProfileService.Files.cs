using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Models;

namespace Game.ModManagement
{
    /// <summary>
    /// The readers and writers behind ProfileService. They work on the game's folders: a game
    /// folder holds "profiles/HEXNAME/profile.sii", a profile folder holds "save/NAME/game.sii"
    /// and "info.sii".
    /// </summary>
    public partial class ProfileService
    {
        /// <summary>Column of the shown name in the tables of ReadDataTable.</summary>
        public const string NameColumn = "Name";

        /// <summary>Column of the folder path in the tables of ReadDataTable.</summary>
        public const string PathColumn = "Path";

        /// <summary>
        /// Lists the profiles of a game folder, or the saves of a profile folder, as rows (Path,
        /// Name): the path comes first, the column the route watcher takes its folders from. Null when the folder holds neither.
        /// </summary>
        private DataTable ReadDataTable(string path)
        {
            string profilesFolder = Path.Combine(path, SiiText.ProfilesFolder);
            DataTable table = new DataTable();
            table.Columns.Add(PathColumn, typeof(string));
            table.Columns.Add(NameColumn, typeof(string));

            if (Directory.Exists(profilesFolder))
            {
                foreach (string profileFolder in Directory.GetDirectories(profilesFolder).OrderBy(f => f, StringComparer.Ordinal))
                {
                    if (File.Exists(Path.Combine(profileFolder, SiiText.ProfileFile)))
                    {
                        table.Rows.Add(profileFolder, SiiText.DecodeFolderName(Path.GetFileName(profileFolder)));
                    }
                }
            }
            else if (Directory.Exists(Path.Combine(path, SiiText.SavesFolder)))
            {
                foreach (SaveEntry saveEntry in ReadSaveEntries(path))
                {
                    table.Rows.Add(Path.Combine(path, SiiText.SavesFolder, saveEntry.FolderName), saveEntry.Name);
                }
            }
            else
            {
                return null;
            }

            return table;
        }

        /// <summary>The image file in the folder, or null when there is none.</summary>
        private Image ReadImage(string path, string fileName)
        {
            string filePath = Path.Combine(path, fileName);

            if (!File.Exists(filePath))
            {
                return null;
            }

            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(filePath)))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        /// <summary>The unit "company.volatile.CODE" of the save folder's game.sii, or null.</summary>
        private Company ReadCompany(string path, string companyCode)
        {
            foreach (SiiUnit unit in SiiText.ReadUnits(Path.Combine(path, SiiText.GameFile)))
            {
                if (unit.ClassName == "company" && unit.Name == "company.volatile." + companyCode)
                {
                    return new Company { Code = companyCode, JobOffers = unit.GetArray("job_offer") };
                }
            }

            return null;
        }

        /// <summary>The user_profile unit of the profile folder's profile.sii, or null.</summary>
        private ProfileData ReadProfileData(string path)
        {
            SiiUnit unit = ReadProfileUnit(path);

            if (unit == null)
            {
                return null;
            }

            return new ProfileData
            {
                MapPath = unit.Get("map_path"),
                CompanyLogo = unit.Get("logo"),
                CompanyName = unit.Get("company_name"),
                CachedExperiencePoints = ParseInt(unit.Get("cached_experience")),
                CachedDistance = ParseInt(unit.Get("cached_distance")),
                ActiveModsQuantity = unit.GetArray("active_mods").Count,
                ActiveModsList = ReadActiveMods(path).Select(m => new SaveFileDependency { DependencyType = "mod", DependencyName = m.Name }).ToList()
            };
        }

        private bool CheckProfileExists(string path)
        {
            return File.Exists(Path.Combine(path, SiiText.ProfileFile));
        }

        /// <summary>A file of the folder as its lines, or null when it is missing.</summary>
        private ProfileRecord ReadProfileRecord(string path, string fileName)
        {
            string filePath = Path.Combine(path, fileName);

            if (!File.Exists(filePath))
            {
                return null;
            }

            return new ProfileRecord { FilePath = filePath, Lines = File.ReadAllLines(filePath) };
        }

        /// <summary>True when the record is a text SII file (first line "SiiNunit"), not an encrypted one.</summary>
        private bool CheckRecord(ProfileRecord profileRecord)
        {
            return profileRecord != null && IsTextSii(profileRecord.Lines);
        }

        /// <summary>True when the database holds at least one table.</summary>
        private bool CheckEntry(DataEntry dataEntry)
        {
            return dataEntry != null && dataEntry.Data != null && dataEntry.Data.Tables.Count > 0;
        }

        /// <summary>The profile database file in the folder, or null when it is missing.</summary>
        private DataEntry ReadTable(string path, string fileName)
        {
            string filePath = Path.Combine(path, fileName);

            if (!File.Exists(filePath))
            {
                return null;
            }

            return new DataEntry { FilePath = filePath, Data = ProfileDatabase.Read(filePath) };
        }

        private bool CheckFile(string path, string directory, string fileName)
        {
            return File.Exists(Path.Combine(path, directory ?? string.Empty, fileName));
        }

        /// <summary>The saves of the profile folder with the names shown for them.</summary>
        private List<SaveGameName> ReadJobOffers(string path)
        {
            return ReadSaveEntries(path).Select(s => new SaveGameName { FolderName = s.FolderName, Name = s.Name }).ToList();
        }

        /// <summary>
        /// Writes each name into the "name" of its save's info.sii. False when a save has no text
        /// info.sii; the saves before it keep their new names.
        /// </summary>
        private bool WriteJobOffers(string path, List<SaveGameName> jobOffers)
        {
            foreach (SaveGameName saveGameName in jobOffers)
            {
                string infoPath = Path.Combine(path, SiiText.SavesFolder, saveGameName.FolderName, SiiText.InfoFile);

                if (!File.Exists(infoPath))
                {
                    return false;
                }

                List<string> lines = File.ReadAllLines(infoPath).ToList();

                if (!IsTextSii(lines.ToArray()))
                {
                    return false;
                }

                string nameLine = " name: " + SiiText.Quote(saveGameName.Name);
                int nameIndex = lines.FindIndex(l => l.TrimStart().StartsWith("name:", StringComparison.Ordinal));

                if (nameIndex >= 0)
                {
                    lines[nameIndex] = nameLine;
                }
                else
                {
                    lines.Insert(lines.FindIndex(l => l.Contains(" : ") && l.TrimEnd().EndsWith("{", StringComparison.Ordinal)) + 1, nameLine);
                }

                File.WriteAllLines(infoPath, lines);
            }

            return true;
        }

        /// <summary>
        /// Writes the selected profile's row (game, profile name, path) into the table "Profiles" of
        /// the profile database, replacing an earlier row of the same path and game. False without
        /// a database path.
        /// </summary>
        private bool WriteEntries(ProfileContext profileContext, ProfileSettings profileSettings)
        {
            if (string.IsNullOrEmpty(profileContext.ProfileDataBasePath))
            {
                return false;
            }

            DataSet dataSet = ProfileDatabase.Read(profileContext.ProfileDataBasePath);
            DataTable profiles = dataSet.Tables.Contains("Profiles")
                ? dataSet.Tables["Profiles"].Copy()
                : ProfileDatabase.NewTable("Profiles", "GameCode", "GameName", "ProfileName", "ProfilePath");

            foreach (DataRow row in profiles.Select().Where(r => r["ProfilePath"] as string == profileContext.ProfileSelectedPath && r["GameCode"] as string == profileSettings.GameCode))
            {
                profiles.Rows.Remove(row);
            }

            profiles.Rows.Add(profileSettings.GameCode, profileSettings.GameName, profileContext.ProfileName, profileContext.ProfileSelectedPath);
            ProfileDatabase.WriteTable(profileContext.ProfileDataBasePath, profiles);

            return true;
        }

        /// <summary>The user_profile unit of the profile folder's profile.sii, or null.</summary>
        internal static SiiUnit ReadProfileUnit(string profilePath)
        {
            return SiiText.ReadUnits(Path.Combine(profilePath, SiiText.ProfileFile)).FirstOrDefault(u => u.ClassName == "user_profile");
        }

        /// <summary>The active mods of the profile folder (profile.sii "active_mods": name|shown name).</summary>
        internal static List<ModEntry> ReadActiveMods(string profilePath)
        {
            SiiUnit unit = ReadProfileUnit(profilePath);
            List<ModEntry> mods = new List<ModEntry>();

            foreach (string activeMod in unit == null ? new List<string>() : unit.GetArray("active_mods"))
            {
                string[] parts = activeMod.Split('|');
                mods.Add(new ModEntry { Name = parts[0], DisplayName = parts.Length > 1 ? parts[1] : parts[0] });
            }

            return mods;
        }

        /// <summary>
        /// The save folders of the profile folder that hold a game.sii, named by their info.sii
        /// (the folder name when it has none), with the names of what they depend on
        /// (info.sii "dependencies": kind|name|shown name).
        /// </summary>
        internal static List<SaveEntry> ReadSaveEntries(string profilePath)
        {
            List<SaveEntry> saveEntries = new List<SaveEntry>();
            string savesFolder = Path.Combine(profilePath, SiiText.SavesFolder);

            if (!Directory.Exists(savesFolder))
            {
                return saveEntries;
            }

            foreach (string saveFolder in Directory.GetDirectories(savesFolder).OrderBy(f => f, StringComparer.Ordinal))
            {
                if (!File.Exists(Path.Combine(saveFolder, SiiText.GameFile)))
                {
                    continue;
                }

                SiiUnit info = SiiText.ReadUnits(Path.Combine(saveFolder, SiiText.InfoFile)).FirstOrDefault();
                string name = info?.Get("name");
                SaveEntry saveEntry = new SaveEntry
                {
                    FolderName = Path.GetFileName(saveFolder),
                    Name = string.IsNullOrEmpty(name) ? Path.GetFileName(saveFolder) : name
                };

                if (info != null)
                {
                    saveEntry.Dependencies = info.GetArray("dependencies").ToList();
                }

                saveEntries.Add(saveEntry);
            }

            return saveEntries;
        }

        /// <summary>True when the first line is "SiiNunit": a text SII file.</summary>
        internal static bool IsTextSii(string[] lines)
        {
            return lines != null && lines.Length > 0 && lines[0].Trim().TrimStart('\uFEFF') == "SiiNunit";
        }

        /// <summary>The whole number a value holds, or 0.</summary>
        internal static int ParseInt(string value)
        {
            int number;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
        }
    }
}
