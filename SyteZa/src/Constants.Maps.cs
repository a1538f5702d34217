namespace SyteZa
{
    // Constants read by frmDistancesRoutesData (through `using static SyteZa.Constants`). Partial: others add theirs.
    static partial class Constants
    {
        /// <summary>Names the route watcher uses for the game's save files and folders.</summary>
        internal static class SaveFileNames
        {
            /// <summary>The text save of a save slot; the watcher's file filter.</summary>
            internal const string file_nhsf = "game.sii";

            /// <summary>Folder text of a save copied for a mod profile; stripped to find the save it copies.</summary>
            internal const string NhsfNovaModFolder = ".mod";

            internal const string NhsfModFolder = ".mod";

            /// <summary>Folder text of a single-player copy of a save.</summary>
            internal const string NhsfSinglePlayerFolder = ".sp";
        }
    }
}
