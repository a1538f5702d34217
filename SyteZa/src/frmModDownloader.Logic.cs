/*
 * Holds the downloader form's state and entry points. The constructor prepares the labels; the
 * load and closing handlers start data loading and guard a running download or folder check; the
 * combo, check box, grid button and HttpDownloader events forward to task methods such as
 * UpdateModsGridView and OpenUrlOrDownload. The grid button handler sets the in-progress text on
 * every row sharing the mod code before OpenUrlOrDownload runs, and the progress handler limits
 * display updates to one per half second.
 */
using AltoHttp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Models;

namespace SyteZa {
    public partial class frmModDownloader : Form {
        #region Variables

        /// <summary>
        /// Compared with userProfile.VtcAcceptationDate when a blocked package's rows get their day
        /// count.
        /// </summary>
        private DateTime modListTimeStamp;

        private readonly string tempDirectoryPath;
        private string modFolder = string.Empty;

        /// <summary>
        /// Replaced by DownloadMod for each file; Stop on closing or on a package switch acts on
        /// the latest instance, and its FullFileName is what the completion handler hashes, unzips
        /// and deletes.
        /// </summary>
        private HttpDownloader httpDownloader;
        /// <summary>
        /// Time of the last progress display; it starts at DateTime.MinValue, so the first progress
        /// event always updates.
        /// </summary>
        private DateTime downloadProgressTimeStamp;
        private Int16 vtcAcceptationDays = 0;

        /// <summary>
        /// True from DownloadMod until the queue ends; it gates starting a new transfer, the
        /// closing and switching prompts, and the progress display.
        /// </summary>
        private bool downloadInProgress = false;
        /// <summary>
        /// Set when any part of the current multi-part mod fails; read and cleared after its last
        /// part.
        /// </summary>
        private bool multipartFileDownloadFailed;
        private bool truckersMPmodeCompatible;
        /// <summary>
        /// Set when the form closes during the folder check, so the worker's completion leaves the
        /// controls alone.
        /// </summary>
        private bool cancelledChecking;
        private string cancelMessage = string.Empty;
        private string downloadProgressText = string.Empty;

        private UserInformation userProfile;
        private AppConfiguration appConfiguration;
        private SelectedGame game;

        /// <summary>
        /// Download queue; currentIndex points at the mod being fetched. pendingParts holds the parts
        /// still pending for the current multi-part mod, its head being the part in transfer, and
        /// is null between multi-part mods. recordedModFiles records files on disk by hash
        /// so GetRecordedFilePath can reuse them.
        /// </summary>
        private List<Mod> newListOfModsToDownload = new List<Mod>();
        private List<MultipartFile> pendingParts = null;
        private List<Mod> recordedModFiles;

        /// <summary>
        /// Index of the mod being downloaded; like mpParts and handledMods it is a byte, so counts
        /// past 255 wrap to 0 under C#'s default unchecked arithmetic.
        /// </summary>
        private byte currentIndex = 0;

        private byte mpParts = 0;
        /// <summary>
        /// Queued mods finished, successfully or not; the handlers advance currentIndex while this
        /// is below the queue length.
        /// </summary>
        private byte handledMods = 0;

        /// <summary>
        /// Packages feeding the game combo; allMods is the catalog whose fields are copied into a
        /// package's rows.
        /// </summary>
        private List<ModPackage> libraries;
        private List<Mod> allMods;
        private List<Mod> filteredMods;

        private BindingSource bindingSource;
        private BackgroundWorker taskWorker;

        /// <summary>
        /// The package shown in the grid, also used to restore the version combo when a switch is
        /// declined.
        /// </summary>
        private ModPackage libraryDetails;

        #endregion

        /// <summary>
        /// The temp folder is read before InitializeComponent; the value labels start empty and the
        /// status label shows LogicApi.GetInformation(ConstantsApi.ToolInfoVersion).
        /// </summary>
        public frmModDownloader(UserInformation userProfile, AppConfiguration appConfiguration) {
            tempDirectoryPath = Path.GetTempPath();
            this.userProfile = userProfile;
            this.appConfiguration = appConfiguration;
            InitializeComponent();
            lblModsValueModDownloader.Text = string.Empty;
            lblVersionValueModDownloader.Text = string.Empty;
            lblCheckingForUpdatesValueModDownloader.Text = string.Empty;
            lblProgressStatusValueModDownloader.Text = string.Empty;
            lblFilesSizeValueModDownloader.Text = string.Empty;
            lblStatusValueModDownloader.Text = LogicApi.GetInformation(ConstantsApi.ToolInfoVersion);
        }

        /// <summary>
        /// Calls LoadDataAsync, then blocks the UI thread for one second with Thread.Sleep.
        /// </summary>
        private void frmModDownloader_Load(object sender, EventArgs e) {
            LoadDataAsync();
            Thread.Sleep(1000);
        }

        /// <summary>
        /// A running download needs confirmation: Yes stops it and lets the form close, No cancels
        /// the close and brings the form back to the front.
        /// </summary>
        private void frmModDownloader_FormClosing(object sender, FormClosingEventArgs e) {
            if ( downloadInProgress ) {
                if ( MessageBox.Show(Properties.frmModDownloader.WarningActiveDownload, Properties.SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes ) {
                    downloadInProgress = false;
                    httpDownloader.Stop();
                } else {
                    e.Cancel = true;
                    Activate();
                }
            }

            // Marking the check as cancelled keeps the worker's completion handler away from the
            // closing form's controls; a form kept open keeps its check.
            if ( taskWorker != null && taskWorker.IsBusy && !e.Cancel ) {
                taskWorker.CancelAsync();
                cancelledChecking = true;
            }
        }

        #region UI Events

        private void cmbGameModDownloader_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshVersionsCombo();
        }

        private void cmbVersionsModDownloader_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateModsGridView();
        }

        /// <summary>
        /// Ignored until a package is loaded, since the filter reads libraryDetails.Mods.
        /// </summary>
        private void chkFilterCheckForUpdates_CheckedChanged(object sender, EventArgs e) {
            if ( libraryDetails != null ) {
                FilterModInformation();
            }
        }

        /// <summary>
        /// Handles only the button column, found by its DataPropertyName, taking
        /// bindingSource.Current as the clicked row; Updated or Subscribed rows only get an
        /// information message.
        /// </summary>
        private void dgvModsModDownloader_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if ( dgvModsModDownloader.Columns[e.ColumnIndex].DataPropertyName == "btnActivationCodeModDownloader" ) {
                    Mod selectedMod = (Mod)bindingSource.Current;
                    if ( !selectedMod.Action.Equals(Properties.frmModDownloader.ActionUpdated) && !selectedMod.Action.Equals(Properties.frmModDownloader.ActionSubscribed) ) {
                        foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(selectedMod.ModCode)) ) {
                            if ( !mod.IsWorkshop ) {
                                // Action holds localized text, possibly with a suffix after a
                                // space, so its first word is mapped back to a resource key to
                                // compare it in any UI language.
                                // GetCurrentLanguageResourceKey also maps the in-progress texts,
                                // so a row already queued returns here instead of being queued again.
                                if ( mod.Action.Equals(Properties.frmModDownloader.ActionInstalling) || mod.Action.Equals(Properties.frmModDownloader.ActionUpdating) )
                                    return;
                                string _currentLanguageResourceKey = GetCurrentLanguageResourceKey(mod.Action.Split(' ')[0]);

                                // E.g. a Blocked row with its day suffix maps to key ActionBlocked
                                // and reaches the default case, so nothing is queued; a Verifying
                                // row does the same.
                                switch ( _currentLanguageResourceKey ) {
                                    case nameof(Constants.AppActionInstall):
                                        mod.Action = Properties.frmModDownloader.ActionInstalling;
                                        break;
                                    case nameof(Constants.AppActionUpdate):
                                        mod.Action = Properties.frmModDownloader.ActionUpdating;
                                        break;
                                    default:
                                        return;
                                }
                            }
                        }

                        // The grid shows the in-progress text before OpenUrlOrDownload, which may
                        // wait on dialogs or start a transfer.
                        RefreshModsBindingSource();
                        OpenUrlOrDownload(selectedMod);
                    } else {
                        MessageBox.Show(Properties.frmModDownloader.FileUpdated, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            } catch ( Exception ex ) {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnGenerateCodeModDownloader_Click(object sender, EventArgs e) {
            GenerateActivationCode();
        }

        /// <summary>
        /// Renames the download target to the server's file name plus .tmp in the same folder, e.g.
        /// pack.zip becomes pack.zip.tmp; Path.GetFileName drops any directory part of the server
        /// name.
        /// </summary>
        private void httpDownloader_DownloadInfoReceived(object sender, EventArgs e) {
            try {
                string _folderPath = Path.GetDirectoryName(httpDownloader.FullFileName);
                string _fileName = $"{Path.GetFileName(httpDownloader.Info.ServerFileName)}.tmp";
                string _filePath = Path.Combine(_folderPath, _fileName);
                // If the combined path does not resolve to that same folder, the default name is
                // kept.
                if ( !string.Equals(Path.GetDirectoryName(Path.GetFullPath(_filePath)), Path.GetFullPath(_folderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), StringComparison.OrdinalIgnoreCase) ) {
                    return;
                }
                httpDownloader.FullFileName = _filePath;
            } catch ( Exception ex ) {
                NovaLog.Error($"Error renaming the download file: {ex.Message}");
            }
        }

        /// <summary>
        /// Updates the transfer labels and both bars through Invoke; exceptions thrown inside the
        /// delegate come back through Invoke and are logged with the last downloadProgressText.
        /// </summary>
        private void httpDownloader_ProgressChanged(object sender, AltoHttp.ProgressChangedEventArgs e) {
            try {
                if ( downloadInProgress ) {
                    DateTime _timeStamp = DateTime.Now;
                    if ( _timeStamp <= downloadProgressTimeStamp.AddSeconds(0.5) )
                        return;
                    downloadProgressTimeStamp = _timeStamp;

                    Invoke((MethodInvoker)delegate {
                        // running on the UI thread
                        lblProgressStatusValueModDownloader.Text = $"{e.TotalBytesReceived.ToHumanReadableSize()} de {((httpDownloader.Info.Length > 0) ? httpDownloader.Info.Length.ToHumanReadableSize() : "0")}";
                        lblFilesSizeValueModDownloader.Text = $"{e.SpeedInBytes.ToHumanReadableSize()}/s";
                        downloadProgressText = $"{Environment.NewLine}{newListOfModsToDownload.Count}{Environment.NewLine}{handledMods}{Environment.NewLine}";
                        if ( newListOfModsToDownload[currentIndex].IsSingleFile ) {
                            downloadProgressText += $"{(int)e.Progress}%{Environment.NewLine}";
                            pgbModDownloadModDownloader.Value = (int)e.Progress;
                        } else {
                            // Part progress uses integer steps of 100 divided by the part count:
                            // with 3 parts, mpParts 1 and 50% received, 50 * 33 / 100 + 33 gives
                            // 49, and the last part at 100% reaches 99.
                            downloadProgressText += $"{(int)((e.Progress * (100 / newListOfModsToDownload[currentIndex].ModFiles.Count) / 100) + (100 / newListOfModsToDownload[currentIndex].ModFiles.Count) * mpParts)}%{Environment.NewLine}";
                            downloadProgressText += $"{Constants.MultiPartParts(newListOfModsToDownload[currentIndex].ModFiles.Count)}{Environment.NewLine}";
                            downloadProgressText += $"{Constants.MultiPartCurrentPart(mpParts)}";
                            pgbModDownloadModDownloader.Value = (int)((e.Progress * (100 / newListOfModsToDownload[currentIndex].ModFiles.Count) / 100) + (100 / newListOfModsToDownload[currentIndex].ModFiles.Count) * mpParts);
                        }

                        if ( newListOfModsToDownload[currentIndex].IsSingleFile ) {
                            // Overall bar for a single-file mod: with 2 queued, handledMods 1 and
                            // 50%, 50 * 50 / 100 + 50 gives 75.
                            pgbProgressModDownloader.Value = (int)((e.Progress * (100 / newListOfModsToDownload.Count) / 100) + (100 / newListOfModsToDownload.Count) * handledMods);
                        } else {
                            // A multi-part mod's figure is scaled into its share of the queue,
                            // e.g. a figure of 49 with 2 queued and handledMods 0 gives 49 * 50 /
                            // 100 = 24.
                            pgbProgressModDownloader.Value = (int)((e.Progress * (100 / newListOfModsToDownload[currentIndex].ModFiles.Count) / 100) + (100 / newListOfModsToDownload[currentIndex].ModFiles.Count) * mpParts) * (100 / newListOfModsToDownload.Count) / 100 + (100 / newListOfModsToDownload.Count) * handledMods;
                        }
                    });
                }
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorProgress}{ex.Message}.{Environment.NewLine}{downloadProgressText}");
            }
        }

        #endregion
    }
}
