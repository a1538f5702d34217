using SyteZa.Properties;

namespace Models.Resources
{
    /// <summary>
    /// Holder of the hidden strings the Models classes read; each value comes from the setting stored under the member's name.
    /// </summary>
    public static class StringTable
    {
        /// <summary>Default game code.</summary>
        public static string GetEntry4() => Settings.Default.GetEntry4;

        /// <summary>Default game name.</summary>
        public static string GetEntry5() => Settings.Default.GetEntry5;

        /// <summary>Default game process name, without its extension.</summary>
        public static string GetEntry6() => Settings.Default.GetEntry6;
    }
}
