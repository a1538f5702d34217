namespace Models
{
    /// <summary>
    /// The start-up's flags: exit confirmation, the server-ordered backup and upload in progress,
    /// their notices, and whether the configuration is loaded.
    /// </summary>
    public partial class InstallationConfig
    {
        public bool IsExitConfirmationEnabled { get; set; } = true;

        public bool IsCreatingBackup { get; set; }

        public bool IsUploadingBackup { get; set; }

        public bool IsNotifyBackupCreated { get; set; } = true;

        public bool IsNotifyBackupUploaded { get; set; } = true;

        public bool IsConfigurationLoaded { get; set; } = true;
    }
}
