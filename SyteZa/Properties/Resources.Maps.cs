namespace SyteZa.Properties
{
    // Messages of the map and route forms (frmMapTool, frmDistancesRoutesData, frmVTLogMap,
    // frmMapDataMigration). Partial: other areas add their own members in their own files.

    static partial class frmMainMessages
    {
        internal static string MainFormSaveFileAlreadyRead => "A save file is already loaded. Discard it and choose another?";
    }

    static partial class frmMapToolMessages
    {
        /// <summary>
        /// Each property returns a fixed English literal with no culture lookup, so these texts do
        /// not change with the UI language.
        /// </summary>
        internal static string ProcessRunning => "The import is still running. Wait until it ends.";

        internal static string ProcessWarning => "The map files of the folder will be imported into this profile's routes database. Continue?";

        internal static string FolderWithoutMapFiles => "The folder holds no map files.";

        /// <summary>
        /// Takes two arguments: items done, then the total. 3 and 10 show as 3 / 10.
        /// </summary>
        internal static string FormatLeftAmount => "{0} / {1}";

        internal static string ProcessCompleted => "The import is complete.";
    }

    static partial class frmRoutesDataMessages
    {
        internal static string ProfileWithoutDatabase => "The profile has no routes database.";

        internal static string btn_routesDataStart => "Start";

        internal static string btn_routesDataStop => "Stop";

        internal static string btn_routesDataStopping => "Stopping...";

        /// <summary>
        /// Shares its name with frmMapToolMessages.ProcessRunning; only the class name tells them
        /// apart.
        /// </summary>
        internal static string ProcessRunning => "A save file is being patched; watching stops when it ends.";

        internal static string PatchDone => "Patched";

        internal static string PatchFailed => "Patch failed";
    }

    static partial class frmVTLogMapMessages
    {
        internal static string WrongMapCity => "The destination is in another country: the route cannot be drawn.";

        internal static string EmptyMap => "There is no destination to draw a route to.";
    }

    static partial class frmMapDataMigrationMessages
    {
        internal static string ActiveModsWarning => "One of the saves uses mods; map progress from mods may not exist in the other save. Continue?";

        internal static string SameSaveFileError => "The source and the destination are the same save file.";

        internal static string MigrationCompleted => "The map progress was copied into the destination save.";
    }
}

namespace SyteZa.Properties
{
    static partial class frmProfileToolsMessages
    {
        /// <summary>
        /// A second block of the same namespace; frmProfileToolsMessages is partial like the other
        /// message classes.
        /// </summary>
        internal static string ProfileNameInvalid => "Type a new name that no profile of this game uses yet.";
    }
}
