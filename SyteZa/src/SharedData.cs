using System.IO;

namespace SyteZa
{
    /// <summary>
    /// Values shared by the settings dialog: game folders, font size labels, defaults.
    /// </summary>
    public static partial class SharedData
    {
        /// <summary>
        /// The two games, by the name of their folder in the home folder (Documents).
        /// </summary>
        public static class GameTernary
        {
            public static string ATS => Configuration.GameName(StringDefinitions.GameId2);
            public static string ETS2 => Configuration.DefaultGameName();
        }

        public const string SizeSmall = "Small";
        public const string SizeMedium = "Medium";
        public const string SizeNormal = "Normal";
        public const string SizeLarge = "Large";
        public const string SizeXLarge = "Extra large";
        public const string SizeMax = "Maximum";

        /// <summary>Member names of a KeyValuePair, for list binding.</summary>
        public const string Key = "Key";
        public const string Value = "Value";

        /// <summary>Default language: empty, the system's.</summary>
        public const string ISO = "";

        public const string Empty = "";

        /// <summary>Folder of the automatic database backup.</summary>
        public static string BackupPath => a.bq.bsp();

        /// <summary>Writes a line to the program's error log.</summary>
        public static void LogError(string message)
        {
            NewLogger.Error(message);
        }
    }

    public static partial class LegacyMessages
    {
        public const string HPI_INFO_SELECT_GAME_HOME_DIR = "Select the folder that holds the game folder of ";
        /// <summary>File filter of the database restore ("text|*.ext").</summary>
        public static string LBT_INFO_SELECT_RESTORE_PATH => Properties.Settings.Default.LBT_INFO_SELECT_RESTORE_PATH;
    }

    public static partial class Messages
    {
        /// <summary>Game config file, relative to the game's folder.</summary>
        public static readonly string CONFIG_FILE_NAME = Path.DirectorySeparatorChar + "config.cfg";
    }

    public static partial class LogMessages
    {
        public const string ERROR_CHOOSING_GAME_HOME_DIR = "Error choosing the game home folder: ";
    }
}
