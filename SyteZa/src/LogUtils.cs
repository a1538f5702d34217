namespace Utils
{
    // Log helper of the developer tools.
    public static class LogUtils
    {
        /// <summary>Writes a warning to the program's error log.</summary>
        public static void LogWarning(string message)
        {
            SyteZa.AppLog.Write("WARNING", message);
        }
    }
}
