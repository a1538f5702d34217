using System;
using System.IO;
using System.Windows.Forms;

namespace SyteZa
{
    /// <summary>
    /// The program's one error log (the file frmErrorLogFile shows). Every logger name the forms
    /// call writes through here.
    /// </summary>
    internal static class AppLog
    {
        private static readonly object sync = new object();

        /// <summary>Appends one dated line to the error log.</summary>
        internal static void Write(string level, string message)
        {
            lock (sync)
            {
                string path = ConstantValues.LogFileExceptionPath;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.AppendAllText(path, DateTime.Now.ToString(ConstantBehavior.LogLineDateFormat) + " [" + level + "] " + message + Environment.NewLine);
            }
        }
    }

    public static partial class NewLogger
    {
        public static void Error(string message) => AppLog.Write("ERROR", message);
    }

    public static partial class NovaLog
    {
        public static void Error(string message) => AppLog.Write("ERROR", message);
    }

    public static partial class Logger
    {
        public static void UnhandledExceptionHandler(string message) => AppLog.Write("ERROR", message);
    }

    public static partial class ActionsLog
    {
        public static void WriteExceptionLog(string message) => AppLog.Write("ERROR", message);
    }

    public static partial class ExceptionLogger
    {
        public static void LogError(string message) => AppLog.Write("ERROR", message);
    }

    public static partial class FormMainMethods
    {
        /// <summary>Logs the message and shows it in an error box.</summary>
        public static void ShowMessageBoxAndLogError(string message)
        {
            AppLog.Write("ERROR", message);
            MessageBox.Show(message, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
