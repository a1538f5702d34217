namespace SyteZa
{
    /// <summary>
    /// The games the save editor knows (code, documents folder name, process) and list markers.
    /// </summary>
    internal static partial class Configuration
    {
        public static string DefaultGameCode() => "ETS2";

        public static string DefaultGameName() => GameName(DefaultGameCode());

        public static string DefaultProcessName() => ProcessName(DefaultGameCode());

        public static string GameName(string gameCode) => gameCode == StringDefinitions.GameId2 ? "American Truck Simulator" : "Euro Truck Simulator 2";

        public static string ProcessName(string gameCode) => gameCode == StringDefinitions.GameId2 ? "amtrucks" : "eurotrucks2";

        /// <summary>Value of a list's first row, "any".</summary>
        public static string FirstValueSelected() => "0";

        /// <summary>Joins the parts of a culture name taken from a language menu item's name ("en_US").</summary>
        public static string LanguageCodeSeparator() => "-";
    }
}
