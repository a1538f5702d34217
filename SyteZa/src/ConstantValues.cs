using System;
using System.IO;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>
    /// Paths, addresses and text pieces of the start-up checks and the error log. Paths are under
    /// the user's application data; a setting holding an absolute path is used as it is.
    /// </summary>
    public static partial class ConstantValues
    {
        /// <summary>The program's own folder under the user's application data.</summary>
        public static string DataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Settings.Default.DataFolderName);

        /// <summary>The one error log file.</summary>
        public static string LogFileExceptionPath => Path.Combine(DataFolder, Settings.Default.LogFileExceptionPath);

        public static string LogFileExceptionFormatStart => "SyteZa_ErrorLog_";

        public static string LogFileExceptionExtension => ".txt";

        public static string LogFileExceptionSpacerSeperator => " | ";

        public static string LogFileExceptionSeperator => " - ";

        /// <summary>The VTLog client's file, relative to the user's application data.</summary>
        public static string VTLogInstallationRelativePath => Settings.Default.VTLogInstallationRelativePath;

        public static string VTLogDownloadLink => Settings.Default.WebServicesUrl + Settings.Default.VTLogDownloadLink;

        /// <summary>Folder of the dated VTLog failure logs that are uploaded.</summary>
        public static string VTLogExceptionDirectoryPath => Path.Combine(DataFolder, Settings.Default.VTLogExceptionDirectoryPath) + Path.DirectorySeparatorChar;

        public static string VTLogExceptionFileExtension => ".log";

        public static string VTLogLoadFailedExceptionMessage => " - the VTLog membership could not be confirmed.";

        /// <summary>Folder of the save decryption (the program's own folder).</summary>
        public static string DecryptSaveFileLibraryPath => AppDomain.CurrentDomain.BaseDirectory;

        public static string LoadingAnimationSeperator => ": ";

        public static string LoadingAnimationLimitedWidthSpacerSeperator => " / ";
    }

    public static partial class ConstantBehavior
    {
        /// <summary>Date part of the dated log and export file names.</summary>
        public static string DateFileFormat => "yyyy-MM-dd";

        internal static string LogLineDateFormat => "yyyy-MM-dd HH:mm:ss";
    }
}
