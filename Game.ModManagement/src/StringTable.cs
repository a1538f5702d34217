using SyteZa.Properties;

namespace App.Resources
{
    /// <summary>
    /// Holder of the hidden strings Game.ModManagement reads. Keys return their own name; values a job needs come
    /// from the program's settings stored under the member's name.
    /// </summary>
    public static class StringTable
    {
        /// <summary>Shell verb of the elevated relaunch.</summary>
        public static string LoadString41() => Settings.Default.LoadString41;

        /// <summary>Pattern the application name must match.</summary>
        public static string LoadString42() => Settings.Default.LoadString42;

        /// <summary>Game folder under the Documents folder used when none is given.</summary>
        public static string LoadString81() => Settings.Default.LoadString81;

        /// <summary>Game code that selects the primary experience table.</summary>
        public static string LoadString90() => Settings.Default.LoadString90;

        /// <summary>ProfileLevelData key of the level.</summary>
        public static string LoadString136() => nameof(LoadString136);

        /// <summary>ProfileLevelData key of the experience that reaches the next level.</summary>
        public static string LoadString137() => nameof(LoadString137);

        /// <summary>ProfileLevelData key of the experience that reached the current level.</summary>
        public static string LoadString138() => nameof(LoadString138);
    }
}
