using System.Collections.Generic;
using System.Data;

namespace Game.ModManagement
{
    /// <summary>A save folder of a profile and the name shown for it (info.sii "name").</summary>
    public class SaveGameName
    {
        public string FolderName { get; set; }

        public string Name { get; set; }
    }

    /// <summary>A profile.sii file held as its lines.</summary>
    public class ProfileDocument
    {
        public string FilePath { get; set; }

        public List<string> Lines { get; set; } = new List<string>();
    }

    /// <summary>A company of a save (unit company.volatile.CODE) and its job offer units.</summary>
    public class Company
    {
        public string Code { get; set; }

        public List<string> JobOffers { get; set; } = new List<string>();
    }

    /// <summary>A game file (SII) held as its lines.</summary>
    public class ProfileRecord
    {
        public string FilePath { get; set; }

        public string[] Lines { get; set; }
    }

    /// <summary>A profile database file and the tables it holds.</summary>
    public class DataEntry
    {
        public string FilePath { get; set; }

        public DataSet Data { get; set; }
    }

    /// <summary>The profile folder the updater saves from.</summary>
    public class ProfileSource
    {
        public string ProfilePath { get; set; }
    }

    public class GameInfo
    {
        public string GameCode { get; set; }

        public string GameName { get; set; }
    }

    /// <summary>An active mod of a profile (profile.sii "active_mods": name|shown name).</summary>
    public class ModEntry
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }
    }

    /// <summary>A save folder, its name and what it depends on (info.sii "dependencies": kind|name|shown name).</summary>
    public class SaveEntry
    {
        public string FolderName { get; set; }

        public string Name { get; set; }

        public List<string> Dependencies { get; set; } = new List<string>();
    }

    /// <summary>A DLC a save depends on (info.sii "dependencies": dlc|name|shown name).</summary>
    public class DlcInfo
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }
    }

    public class ExperienceInfo
    {
        public int ExperiencePoints { get; set; }
    }
}
