namespace SyteZa
{
    /// <summary>
    /// The games the save editor knows (code, documents folder name, process) and list markers.
    /// </summary>
    internal static partial class Configuration
    {
        public static string DefaultGameCode() => Models.Resources.StringTable.GetEntry4();

        public static string DefaultGameName() => Models.Resources.StringTable.GetEntry5();

        public static string DefaultProcessName() => Models.Resources.StringTable.GetEntry6();

        /// <summary>The other game's name and process are those of a.bq.bau and its executable a.bq.bsg.</summary>
        public static string GameName(string gameCode) => gameCode == StringDefinitions.GameId2 ? a.bq.bau() : DefaultGameName();

        public static string ProcessName(string gameCode) => gameCode == StringDefinitions.GameId2 ? System.IO.Path.GetFileNameWithoutExtension(a.bq.bsg()) : DefaultProcessName();

        /// <summary>Value of a list's first row, "any".</summary>
        public static string FirstValueSelected() => "0";

        /// <summary>Joins the parts of a culture name taken from a language menu item's name ("en_US").</summary>
        public static string LanguageCodeSeparator() => "-";
    }
}
