namespace SyteZa.Properties
{
    // Messages of the settings, account and developer tools dialogs (frmSettings, frmUserAccount,
    // frmDeveloperTools). Partial: other areas add their own members in their own files.

    static partial class SettingsFormMessages
    {
        internal static string SettingsSaved => "The settings were saved.";

        internal static string SettingsRestoreFactory => "All settings will be set back to their defaults. Continue?";

        /// <summary>
        /// The text tells the user the program will close, so the caller has to close it after
        /// showing this.
        /// </summary>
        internal static string RestoreFactorySuccess => "The settings were set back to their defaults. The program will close; start it again.";

        internal static string BackupDatabaseCreated => "The database backup was created.";

        internal static string BackupDatabaseFail => "The database backup could not be created.";

        internal static string RestoreDatabaseSuccess => "The database was restored.";

        internal static string RestoreDatabaseFail => "The database could not be restored.";

        /// <summary>
        /// Shown while an import runs, to refuse an action that has to wait for it.
        /// </summary>
        internal static string ImportInProgress => "Map or player data is being imported. Try again when it ends.";
    }

    static partial class SharedMessages
    {
        /// <summary>
        /// SharedMessages also gets members in the save editor's file. Names must not repeat across
        /// its files.
        /// </summary>
        internal static string MessageErrorWindow => "The window could not be loaded.";
    }

    static partial class LoadingAnimationMessages
    {
        internal static string SettingsCreatingBackupDatabase => "Creating the database backup...";

        internal static string SettingsRestoringBackupDatabase => "Restoring the database...";
    }

    static partial class frmMainMessages
    {
        internal static string GameSelectedHomeDirIncorrect => "The folder does not hold the game's folder with its config file. Choose another?";
    }

    static partial class frmUserAccountInfoMessages
    {
        internal static string UserEnabledYes => "Yes";

        internal static string UserEnabledNo => "No";
    }

    static partial class frmConfigurationMessages
    {
        /// <summary>
        /// Computed from Configuration.GameName on every read, unlike the fixed texts around it.
        /// </summary>
        internal static string AmericanTruckSimulator => Configuration.GameName(StringDefinitions.GameId2);

        /// <summary>
        /// Starts and ends with a space because it is joined between two other texts.
        /// </summary>
        internal static string SiiSiiNuxName => " - save format - ";
    }

    static partial class frmDeveloperToolsMessages
    {
        internal static string SteeringWheelHelp => "Use a steering wheel to drive.";

        internal static string WindowCamLockHelp => "Lock the camera to the window views.";

        internal static string StorageFull => "There is not enough free space for a copy of the game.";

        /// <summary>
        /// This is a question, so it needs yes/no buttons. Switching back happens only on yes.
        /// </summary>
        internal static string TruckersMPIncompatibleWarning => "TruckersMP does not support the installed game version. Switch back to the installed game anyway?";

        internal static string TruckersMPCompatibilityEnabled => "The game folder for TruckersMP was registered.";

        internal static string TruckersMPCompatibilityError => "The game folder for TruckersMP could not be registered.";

        /// <summary>
        /// Ends with ": " so the caller can append a folder or a detail.
        /// </summary>
        internal static string TruckersMPGetNameException => "TruckersMP game folder: ";

        internal static string GameSelectedTruckersMPDisabled => "The TruckersMP game folder could not be read; the TruckersMP options are disabled.";

        internal static string GameSelectedTruckersMPInstallIncorrect => "The TruckersMP game folder is not valid.";

        internal static string TruckersMPVersionsUnknown => "The TruckersMP versions are not known yet; the TruckersMP options are disabled.";

        /// <summary>
        /// This is a question. Opening the developer tools depends on the answer.
        /// </summary>
        internal static string SaveFileFormatWrong => "The game does not write its saves as text. Open the developer tools to change it?";

        internal static string SaveFileFormatChanged => "The game writes its saves as text.";

        internal static string TruckersMPConfiguring => "Copying the game for TruckersMP...";

        internal static string MenuItem => "Developer tools";

        /// <summary>Start of the name of a game copy made in the program's folder.</summary>
        internal static string forTempFolderInitial => "TruckersMP_";

        /// <summary>Put between a game folder and the game version to name its copy.</summary>
        internal static string forTempFolderFinal => "_TruckersMP_";
    }
}
