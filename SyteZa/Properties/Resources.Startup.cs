using System.Drawing;

namespace SyteZa.Properties
{
    // Messages of the start-up checks, updater, backup upload and account launchers
    // (frmMainForm.StartupActions, .AccountChecks and .VTLogCheckAndDecrypt, frmUpdater,
    // frmUserBanned). Partial: other areas add their own members.

    static partial class frmUpdaterMessages
    {
        /// <summary>
        /// This is a question. The answer suits the IsSearchUpdateEnabled setting.
        /// </summary>
        internal static string UpdateSearchAutomaticUpdate => "Look for a new version of the program each time it starts?";

        internal static string UpdateAvailable => "A new version of the program is available. See it now?";

        internal static string UpdateNotAvailable => "The program is up to date.";

        /// <summary>
        /// {0} is the version available and {1} is the running version.
        /// </summary>
        internal static string NewVersionText => "Version {0} is available (this is version {1}).";

        internal static string DownloadButton => "Download";

        internal static string CloseButton => "Close";

        internal static string UpdateCheckError => "Error looking for updates: ";
    }

    static partial class SharedMessages
    {
        internal static string TitleUpdate => "Update";

        internal static string TitleSaveFileDecrypt => "Decrypt save file";
    }

    static partial class SharedStatusMessages
    {
        internal static string StatusUpdateCheck => "Looking for updates...";

        internal static string StatusReady => "Ready";

        internal static string StatusCreatingBackup => "Creating the database backup...";

        internal static string StatusUploadingBackup => "Uploading the database backup...";
    }

    static partial class frmMainMessages
    {
        internal static string CreatingBackupComplete => "The database backup was created.";

        internal static string UploadingBackupComplete => "The database backup was uploaded.";

        internal static string CreatingBackup => "A database backup is being created. Wait until it ends.";

        internal static string UploadingBackup => "The database backup is being uploaded. Wait until it ends.";

        internal static string TruckersMPLogout => "Sign out of this account?";

        /// <summary>
        /// Starts with a space and ends with ": ". It is joined after a name and before a Steam id.
        /// </summary>
        internal static string TruckersMPNotInVTLog => " Not a VTLog member. Steam id: ";

        /// <summary>
        /// Only a single space, used as a separator between joined parts.
        /// </summary>
        internal static string TruckersMPInsertQuerySymbols => " ";

        /// <summary>
        /// {0} takes the TruckersMP id through string.Format.
        /// </summary>
        internal static string TruckersMPLogProfileId => "TruckersMP id: {0}";

        /// <summary>
        /// Only a period, appended to end a joined log message.
        /// </summary>
        internal static string TruckersMPInitialLogMsg2 => ".";

        internal static string TruckersMPProfileId => "(TruckersMP id {0})";

        /// <summary>
        /// Starts with Newline, so when it is appended to an earlier message it begins a new line.
        /// </summary>
        internal static string TruckersMpAccessDenied => Newline + "Your TruckersMP account is not in the VTLog company, so some tools stay locked";

        /// <summary>
        /// Starts on a new line and ends with ":" so a company name can follow.
        /// </summary>
        internal static string TruckersMPAnotherVTC => Newline + "You are a member of another company:";

        internal static string CheckingDonationError => "Error checking the donation: ";

        /// <summary>
        /// Asks a question, then the program closes whatever the answer.
        /// </summary>
        internal static string VTLogNotInstalled => "The VTLog client is not installed. The program will close. Open its download page?";

        /// <summary>
        /// The "5 days" is fixed in the text. If the allowed time changes, this text has to change
        /// with it.
        /// </summary>
        internal static string TruckersMpLastLoginError => "Your VTLog membership could not be checked for 5 days. Sign in again. The program will close.";

        internal static string MainFormSaveFileDecryptedSuccess => "The save file was decrypted.";

        internal static string MainFormSaveFileDecryptedError => "The save file could not be decrypted.";

        internal static string MainFormSaveFileDecryptedAlready => "A save file was already decrypted in this session.";

        /// <summary>
        /// Expression-bodied, so Environment.NewLine is read on every access ("\r\n" on Windows).
        /// </summary>
        private static string Newline => System.Environment.NewLine;
    }

    static partial class frmDeveloperToolsMessages
    {
        internal static string GameSelectedCustomPathDescription => "Choose the folder of the game:";

        internal static string GameSelectedCustomPathCorrect => "The folder was set for the game:";

        internal static string GameSelectedCustomPathInvalid => "The folder does not hold the game's executable. Choose another for the game:";

        internal static string GameSelectedCustomPathNotSelected => "No game folder was chosen.";

        internal static string GameSelectedCustomPathError => "The game folder could not be set.";

        internal static string GameRequired => "Choose a game first.";
    }

    static partial class frmUserAccountInfoMessages
    {
        /// <summary>
        /// Starts with a new line so it can be appended to another message.
        /// </summary>
        internal static string TruckersMpUserApplication => System.Environment.NewLine + "To join, apply to the VTLog company on TruckersMP.";

        internal static string DonationInvalidVTLogMember => "No valid donation was found for your account: the donor tools stay locked.";

        /// <summary>
        /// Same text as DonationInvalidVTLogMember. Each can be changed without touching the other.
        /// </summary>
        internal static string DonationInvalidExternalUser => "No valid donation was found for your account: the donor tools stay locked.";

        internal static string BannedText => "Your TruckersMP account is banned. Some tools stay locked until the ban ends.";

        internal static string BannedTitle => "Account banned";
    }

    static partial class LoadingAnimationMessages
    {
        internal static string DecryptingSaveFile => "Decrypting the save file";
    }

    static partial class StartupTexts
    {
        internal static string UserNotSignedIn => "Not signed in";

        internal static string Account => "Account";

        internal static string LogOut => "Log out";

        internal static string ModDownloader => "Mod downloader";

        internal static string RoutesData => "Routes data";

        internal static string OpenGameFolder => "Open folder";

        internal static string Refresh => "Refresh";

        internal static string SteamIdentified => "Steam";

        internal static string FixEditedModel => "Fix edited model";

        internal static string AddTruckSprites => "Add truck sprites";

        internal static string ExportModFolder => "Export mod folder";

        internal static string Loading => "Loading...";
    }

    internal static partial class Resources
    {
        /// <summary>The loading animation; the original art is missing, so a blank placeholder.</summary>
        internal static Bitmap Loading_2020 => new Bitmap(1, 1);
    }
}
