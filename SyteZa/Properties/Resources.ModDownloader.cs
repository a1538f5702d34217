using System.Collections;
using System.Globalization;
using System.Resources;

namespace SyteZa.Properties
{
    /// <summary>
    /// Texts of the mod downloader. ResourceManager lets the downloader map a shown text back to its key.
    /// </summary>
    internal static class frmModDownloader
    {
        /// <summary>
        /// Must stay above ResourceManager. Static initializers run in text order, and the manager
        /// copies this table when it is constructed, so declaring texts below it would hand the
        /// copy null and fail.
        /// </summary>
        private static readonly Hashtable texts = new Hashtable
        {
            { nameof(ActionBlocked), "Blocked" },
            { nameof(ActionDays), "days" },
            { nameof(ActionInstall), "Install" },
            { nameof(ActionInstalling), "Installing" },
            { nameof(ActionSubscribe), "Subscribe" },
            { nameof(ActionSubscribed), "Subscribed" },
            { nameof(ActionUpdate), "Update" },
            { nameof(ActionUpdated), "Installed" },
            { nameof(ActionUpdating), "Updating" },
            { nameof(ActivationCodeCopied), "The activation code was copied to the clipboard for the package " },
            { nameof(ActivationCodeReminder), "Paste it in the game's mod manager to activate the package." },
            { nameof(ConnectionError), "The mod server could not be reached." },
            { nameof(ErrorDownloadedFileCorrupt), "The downloaded file is corrupt and was deleted." },
            { nameof(ErrorGameNotFound), "The game's folder was not found" },
            { nameof(ErrorModPackNotSelected), "Select a mod package first." },
            { nameof(FileFound), "The mod file was found on disk. Move it into the mod folder (Yes) or copy it (No)?" },
            { nameof(FileUpdated), "This mod is already installed." },
            { nameof(FilterNoModPending), "No mod is waiting to be installed or updated." },
            { nameof(StatusComplete), "Complete" },
            { nameof(StatusUnzipping), "Unzipping" },
            { nameof(StatusVerifying), "Verifying" },
            { nameof(TruckersMPCompatibleMod), "This mod works with TruckersMP. Also make the TruckersMP copies of its files?" },
            { nameof(WarningActiveDownload), "A download is running. Stop it?" },
        };

        internal static ResourceManager ResourceManager { get; } = new TextResourceManager(texts);

        /// <summary>
        /// Keys are the property names through nameof, so renaming a property renames its key. A
        /// missing key gives null and a non-string value makes the cast throw.
        /// </summary>
        internal static string ActionBlocked => (string)texts[nameof(ActionBlocked)];
        internal static string ActionDays => (string)texts[nameof(ActionDays)];
        internal static string ActionInstall => (string)texts[nameof(ActionInstall)];
        internal static string ActionInstalling => (string)texts[nameof(ActionInstalling)];
        internal static string ActionSubscribe => (string)texts[nameof(ActionSubscribe)];
        internal static string ActionSubscribed => (string)texts[nameof(ActionSubscribed)];
        internal static string ActionUpdate => (string)texts[nameof(ActionUpdate)];
        internal static string ActionUpdated => (string)texts[nameof(ActionUpdated)];
        internal static string ActionUpdating => (string)texts[nameof(ActionUpdating)];
        /// <summary>
        /// Ends with a space because the package name is appended after it.
        /// </summary>
        internal static string ActivationCodeCopied => (string)texts[nameof(ActivationCodeCopied)];
        internal static string ActivationCodeReminder => (string)texts[nameof(ActivationCodeReminder)];
        internal static string ConnectionError => (string)texts[nameof(ConnectionError)];
        internal static string ErrorDownloadedFileCorrupt => (string)texts[nameof(ErrorDownloadedFileCorrupt)];
        internal static string ErrorGameNotFound => (string)texts[nameof(ErrorGameNotFound)];
        internal static string ErrorModPackNotSelected => (string)texts[nameof(ErrorModPackNotSelected)];
        internal static string FileFound => (string)texts[nameof(FileFound)];
        internal static string FileUpdated => (string)texts[nameof(FileUpdated)];
        internal static string FilterNoModPending => (string)texts[nameof(FilterNoModPending)];
        internal static string StatusComplete => (string)texts[nameof(StatusComplete)];
        internal static string StatusUnzipping => (string)texts[nameof(StatusUnzipping)];
        internal static string StatusVerifying => (string)texts[nameof(StatusVerifying)];
        internal static string TruckersMPCompatibleMod => (string)texts[nameof(TruckersMPCompatibleMod)];
        internal static string WarningActiveDownload => (string)texts[nameof(WarningActiveDownload)];

        /// <summary>
        /// One set of texts for every culture.
        /// </summary>
        private sealed class TextResourceManager : ResourceManager
        {
            private readonly TextResourceSet set;

            public TextResourceManager(Hashtable texts) => set = new TextResourceSet(texts);

            /// <summary>
            /// Returns the same set for every culture; createIfNotExists and tryParents are
            /// ignored.
            /// </summary>
            public override ResourceSet GetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents) => set;

            /// <summary>
            /// ResourceManager.GetString(name) forwards here with a null culture. An unknown name
            /// gives null.
            /// </summary>
            public override string GetString(string name, CultureInfo culture) => (string)set.GetObject(name);
        }

        private sealed class TextResourceSet : ResourceSet
        {
            /// <summary>
            /// Copies the table once, so the manager's lookups never see later changes to texts.
            /// </summary>
            public TextResourceSet(Hashtable texts) => Table = new Hashtable(texts);

            /// <summary>
            /// Enumerates the key and text pairs.
            /// </summary>
            public override IDictionaryEnumerator GetEnumerator() => Table.GetEnumerator();

            public override object GetObject(string name) => Table[name];
        }
    }

    static partial class SharedMessages
    {
        internal static string TitleError => "Error";
        internal static string TitleInformation => "Information";
        internal static string TitleWarning => "Warning";
        /// <summary>
        /// The texts ending in ": " have the error details appended after them.
        /// </summary>
        internal static string ErrorCopyCode => "Error copying the activation code: ";
        internal static string ErrorDataChanged => "Error refreshing the mod list: ";
        internal static string ErrorDownload => "Error downloading the mod";
        internal static string ErrorEventError => "Error handling the download error: ";
        internal static string ErrorFilterBox => "Error filtering the mod list: ";
        internal static string ErrorLoadMod => "Error loading the mod package: ";
        internal static string ErrorModListMessage => "Error installing the mod: ";
        internal static string ErrorProgress => "Error showing the download progress: ";
        internal static string ErrorRefreshTasks => "Error loading the game list: ";
    }

    internal static class frmModManagerMessages
    {
        internal static string PendingChanges => "The mod list has unsaved changes. Save them first?";
        internal static string ModListCopied => "The mod list code was copied to the clipboard.";
        internal static string ModListEmpty => "The mod list is empty.";
    }

    static partial class frmDeveloperToolsMessages
    {
        internal static string ChangesNotSaved => "There are unsaved changes. Save them before closing?";
    }

    internal static class frmModDownloaderStandaloneMapMessages
    {
        internal static string DownloadCleanProfile => "Download the clean profile of this map into the game's profiles folder?";
        internal static string DownloadComplete => "The clean profile was downloaded and unpacked.";
    }
}
