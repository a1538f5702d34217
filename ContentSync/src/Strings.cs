using SyteZa.Properties;

namespace Utils
{
    /// <summary>
    /// Texts of ContentSync: web and database constants, the local database schema and resource keys.
    /// </summary>
    public static partial class Strings
    {
        public const string jsonMediaType = "application/json";

        /// <summary>
        /// Scheme word of the Authorization header; the token follows after a space.
        /// </summary>
        public const string authSchema = "Bearer";

        /// <summary>
        /// Read from the settings on each access, so a changed WebServicesUrl applies to later
        /// requests.
        /// </summary>
        public static string baseUri => Settings.Default.WebServicesUrl;

        /// <summary>Dates go into addresses as DateTime.ToString() with this character replaced.</summary>
        public const string lineContribBombChar = "/";

        /// <summary>
        /// Replaces lineContribBombChar, so a date put into an address stays one path segment
        /// instead of splitting at each /.
        /// </summary>
        public const string lineContribBombCode = "-";

        /// <summary>
        /// The database file path is appended directly after the equals sign.
        /// </summary>
        public const string connectionString = "Data Source=";

        /// <summary>Password of the local database.</summary>
        public static string line2 => Settings.Default.line2;

        // Local database schema: one table per statement, created in this order by DatabaseBuilder.
        public const string qInitLocals = "CREATE TABLE locals (id INTEGER PRIMARY KEY)";
        public const string qInitUsers = "CREATE TABLE users (id INTEGER PRIMARY KEY)";
        public const string qInitStocks = "CREATE TABLE stocks (id INTEGER PRIMARY KEY)";
        public const string qInitMods = "CREATE TABLE mods (id INTEGER PRIMARY KEY, code TEXT)";
        public const string qInitFilesDaily = "CREATE TABLE files_daily (id INTEGER PRIMARY KEY)";
        public const string qInitFilesInstall = "CREATE TABLE files_install (id INTEGER PRIMARY KEY)";
        public const string qInitFiles2 = "CREATE TABLE files2 (id INTEGER PRIMARY KEY)";
        public const string qInitFiles3 = "CREATE TABLE files3 (id INTEGER PRIMARY KEY)";
        public const string qInitFiles4 = "CREATE TABLE files4 (id INTEGER PRIMARY KEY)";
        public const string qInitFiles5 = "CREATE TABLE files5 (id INTEGER PRIMARY KEY)";
        public const string qInitFiles6 = "CREATE TABLE files6 (id INTEGER PRIMARY KEY)";
        public const string qInitFiles7 = "CREATE TABLE files7 (id INTEGER PRIMARY KEY)";
        public const string qInitFiles8 = "CREATE TABLE files8 (id INTEGER PRIMARY KEY)";
        public const string qInitFiles9 = "CREATE TABLE files9 (id INTEGER PRIMARY KEY)";
        /// <summary>
        /// This is the only table without an id key. Its columns match the column list in
        /// qInitSteam.
        /// </summary>
        public const string qInitSteamUser = "CREATE TABLE steam (code TEXT, version TEXT, servname TEXT)";
        public const string qInitLastLaunched = "CREATE TABLE last_launched (id INTEGER PRIMARY KEY)";
        public const string qInitBranches = "CREATE TABLE branches (id INTEGER PRIMARY KEY)";
        public const string qInitServers = "CREATE TABLE servers (id INTEGER PRIMARY KEY)";
        public const string qInitTable19 = "CREATE TABLE table19 (id INTEGER PRIMARY KEY)";
        public const string qInitTable20 = "CREATE TABLE table20 (id INTEGER PRIMARY KEY)";
        public const string qInitTable21 = "CREATE TABLE table21 (id INTEGER PRIMARY KEY)";
        public const string qInitTable22 = "CREATE TABLE table22 (id INTEGER PRIMARY KEY)";
        public const string qInitTable23 = "CREATE TABLE table23 (id INTEGER PRIMARY KEY)";
        public const string qInitTable24 = "CREATE TABLE table24 (id INTEGER PRIMARY KEY)";
        public const string qInitTable25 = "CREATE TABLE table25 (id INTEGER PRIMARY KEY)";
        public const string qInitTable26 = "CREATE TABLE table26 (id INTEGER PRIMARY KEY)";
        public const string qInitTable27 = "CREATE TABLE table27 (id INTEGER PRIMARY KEY)";
        public const string qInitTable28 = "CREATE TABLE table28 (id INTEGER PRIMARY KEY)";
        public const string qInitTable29 = "CREATE TABLE table29 (id INTEGER PRIMARY KEY)";
        public const string qInitTable30 = "CREATE TABLE table30 (id INTEGER PRIMARY KEY)";
        public const string qInitTable31 = "CREATE TABLE table31 (id INTEGER PRIMARY KEY)";

        /// <summary>
        /// Ends at VALUES: the caller appends the parenthesised row. Its three values follow the
        /// column order code, version, servname of qInitSteamUser.
        /// </summary>
        public const string qInitSteam = "INSERT INTO steam (code, version, servname) VALUES";

        /// <summary>
        /// qInitMods1 + code + qInitMods2 makes one row. With the code abc it gives INSERT INTO
        /// mods (code) VALUES ('abc').
        /// </summary>
        public const string qInitMods1 = "INSERT INTO mods (code) VALUES ('";

        public const string qInitMods2 = "')";

        /// <summary>
        /// An FTS5 table without a content option keeps its own copy of code. Rows added to mods
        /// are therefore not searchable until they are also inserted into mods_index. SQLite must
        /// be built with FTS5.
        /// </summary>
        public const string qFTS5Index = "CREATE VIRTUAL TABLE mods_index USING fts5(code)";

        /// <summary>File name of the workbook shipped beside the program.</summary>
        public const string workbookName = "SyteZa.xlsx";

        // Resource keys and codes of the official DLC list.
        public const string s_discoverySites = nameof(s_discoverySites);
        /// <summary>
        /// Every value equals its own constant name through nameof, so renaming a constant changes
        /// the resource key it looks up. Each name key is paired with a Code key.
        /// </summary>
        public const string s_discoverySitesCode = nameof(s_discoverySitesCode);
        public const string s_startingBuildings = nameof(s_startingBuildings);
        public const string s_startingBuildingsCode = nameof(s_startingBuildingsCode);
        public const string s_simpleTransport = nameof(s_simpleTransport);
        public const string s_simpleTransportCode = nameof(s_simpleTransportCode);
        public const string s_advancedTransport = nameof(s_advancedTransport);
        public const string s_advancedTransportCode = nameof(s_advancedTransportCode);
        public const string s_personalTransport = nameof(s_personalTransport);
        public const string s_personalTransportCode = nameof(s_personalTransportCode);
        public const string s_fantasyPack = nameof(s_fantasyPack);
        public const string s_fantasyPackCode = nameof(s_fantasyPackCode);
        public const string s_industry = nameof(s_industry);
        public const string s_industryCode = nameof(s_industryCode);
        public const string s_ferries = nameof(s_ferries);
        public const string s_ferriesCode = nameof(s_ferriesCode);
        public const string s_deluxe = nameof(s_deluxe);
        public const string s_deluxeCode = nameof(s_deluxeCode);
        public const string s_continentalJourney = nameof(s_continentalJourney);
        public const string s_continentalJourneyCode = nameof(s_continentalJourneyCode);
    }
}
