namespace Models
{
    /// <summary>
    /// The save editor's names for the start-up's backup and exit flags (the same flags), and the
    /// flag set while the close notice is open.
    /// </summary>
    public partial class InstallationConfig
    {
        public bool SaveBackupEnabled { get => IsCreatingBackup; set => IsCreatingBackup = value; }

        public bool SaveUploadEnabled { get => IsUploadingBackup; set => IsUploadingBackup = value; }

        public bool ShowMessagesEnabled { get => IsExitConfirmationEnabled; set => IsExitConfirmationEnabled = value; }

        public bool FrmMessageBoxOpenedOnClose { get; set; }
    }
}
