namespace SyteZa
{
    // Constants read by frmLoadingForm (through `using static SyteZa.Constants`). Partial: others add theirs.
    static partial class Constants
    {
        internal static class SimplePath
        {
            /// <summary>Font family of the loading title; a missing family falls back to the default font.</summary>
            internal const string ProggyFontName = "ProggyClean";
        }
    }
}
