using System.Configuration;

namespace SyteZa.Properties
{
    /// <summary>
    /// Settings of the start-up checks, updater, backup upload and error log.
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>Folder of the program's data under the user's application data.</summary>
        [UserScopedSetting, DefaultSettingValue("SyteZa")]
        public string DataFolderName
        {
            get => (string)this[nameof(DataFolderName)];
            set => this[nameof(DataFolderName)] = value;
        }

        /// <summary>The one error log, in the data folder (an absolute path is used as it is).</summary>
        [UserScopedSetting, DefaultSettingValue("ErrorLog.txt")]
        public string LogFileExceptionPath
        {
            get => (string)this[nameof(LogFileExceptionPath)];
            set => this[nameof(LogFileExceptionPath)] = value;
        }

        /// <summary>The VTLog client's file under the user's application data.</summary>
        [UserScopedSetting, DefaultSettingValue("VTLog/VTLogClient.json")]
        public string VTLogInstallationRelativePath
        {
            get => (string)this[nameof(VTLogInstallationRelativePath)];
            set => this[nameof(VTLogInstallationRelativePath)] = value;
        }

        /// <summary>Download page of the VTLog client (path under WebServicesUrl).</summary>
        [UserScopedSetting, DefaultSettingValue("vtlog/download")]
        public string VTLogDownloadLink
        {
            get => (string)this[nameof(VTLogDownloadLink)];
            set => this[nameof(VTLogDownloadLink)] = value;
        }

        /// <summary>Folder of the dated VTLog failure logs, in the data folder.</summary>
        [UserScopedSetting, DefaultSettingValue("VTLogLogs")]
        public string VTLogExceptionDirectoryPath
        {
            get => (string)this[nameof(VTLogExceptionDirectoryPath)];
            set => this[nameof(VTLogExceptionDirectoryPath)] = value;
        }

        /// <summary>Folder of the dated TruckersMP check logs, in the data folder.</summary>
        [UserScopedSetting, DefaultSettingValue("TruckersMPLogs")]
        public string LogFolderName
        {
            get => (string)this[nameof(LogFolderName)];
            set => this[nameof(LogFolderName)] = value;
        }

        /// <summary>Steam id of the signed-in user.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string SteamId
        {
            get => (string)this[nameof(SteamId)];
            set => this[nameof(SteamId)] = value;
        }

        /// <summary>Last successful VTLog membership check.</summary>
        [UserScopedSetting, DefaultSettingValue("2000-01-01")]
        public System.DateTime LastLogin
        {
            get => (System.DateTime)this[nameof(LastLogin)];
            set => this[nameof(LastLogin)] = value;
        }

        /// <summary>The last VTLog membership check succeeded.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsVtcUserValid
        {
            get => (bool)this[nameof(IsVtcUserValid)];
            set => this[nameof(IsVtcUserValid)] = value;
        }

        /// <summary>Last database deletion ordered by the update server.</summary>
        [UserScopedSetting, DefaultSettingValue("2000-01-01")]
        public System.DateTime DataBaseLastDelete
        {
            get => (System.DateTime)this[nameof(DataBaseLastDelete)];
            set => this[nameof(DataBaseLastDelete)] = value;
        }

        /// <summary>Update service (path under WebServicesUrl).</summary>
        [UserScopedSetting, DefaultSettingValue("updater/latest?version=")]
        public string UpdaterPath
        {
            get => (string)this[nameof(UpdaterPath)];
            set => this[nameof(UpdaterPath)] = value;
        }

        /// <summary>Backup upload (path under WebServicesUrl).</summary>
        [UserScopedSetting, DefaultSettingValue("backup/upload")]
        public string BackupUploadPath
        {
            get => (string)this[nameof(BackupUploadPath)];
            set => this[nameof(BackupUploadPath)] = value;
        }

        /// <summary>Log upload (path under WebServicesUrl).</summary>
        [UserScopedSetting, DefaultSettingValue("logs/upload")]
        public string LogUploadPath
        {
            get => (string)this[nameof(LogUploadPath)];
            set => this[nameof(LogUploadPath)] = value;
        }

        /// <summary>a.bq.bct: the local databases folder, in the data folder.</summary>
        [UserScopedSetting, DefaultSettingValue("Databases")]
        public string bct
        {
            get => (string)this[nameof(bct)];
            set => this[nameof(bct)] = value;
        }

        /// <summary>a.bq.bsp: the database backup folder, in the data folder.</summary>
        [UserScopedSetting, DefaultSettingValue("DatabaseBackup")]
        public string bsp
        {
            get => (string)this[nameof(bsp)];
            set => this[nameof(bsp)] = value;
        }

        /// <summary>a.bq.bsx: appended to the game name to find its folder in the home folder.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string bsx
        {
            get => (string)this[nameof(bsx)];
            set => this[nameof(bsx)] = value;
        }

        /// <summary>a.bq.bau: the game whose executable is bsg.</summary>
        [UserScopedSetting, DefaultSettingValue("American Truck Simulator")]
        public string bau
        {
            get => (string)this[nameof(bau)];
            set => this[nameof(bau)] = value;
        }

        /// <summary>a.bq.bsg: executable of the game bau, in its folder.</summary>
        [UserScopedSetting, DefaultSettingValue("bin/win_x64/amtrucks.exe")]
        public string bsg
        {
            get => (string)this[nameof(bsg)];
            set => this[nameof(bsg)] = value;
        }

        /// <summary>a.bq.bsh: executable of the other game, in its folder.</summary>
        [UserScopedSetting, DefaultSettingValue("bin/win_x64/eurotrucks2.exe")]
        public string bsh
        {
            get => (string)this[nameof(bsh)];
            set => this[nameof(bsh)] = value;
        }

        /// <summary>a.bq.bdc: separator before a game name in a message.</summary>
        [UserScopedSetting, DefaultSettingValue(" ")]
        public string bdc
        {
            get => (string)this[nameof(bdc)];
            set => this[nameof(bdc)] = value;
        }

        /// <summary>a.bq.bbc: separator before the log-out question.</summary>
        [UserScopedSetting, DefaultSettingValue(" ")]
        public string bbc
        {
            get => (string)this[nameof(bbc)];
            set => this[nameof(bbc)] = value;
        }
    }
}
