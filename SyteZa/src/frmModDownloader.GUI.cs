/*
 * Runs the mod downloader's work. Choosing a package version merges catalog data into its mod
 * rows, binds them to the grid and starts a BackgroundWorker that checks the mod folder; rows
 * still marked Verifying afterwards get Install, Subscribe or Blocked. A row's button leads to
 * OpenUrlOrDownload, which opens workshop pages, reuses files already recorded by hash, or queues
 * the mod and starts DownloadMod when nothing is downloading. The completion and error handlers
 * check SHA-256 hashes, unzip into modFolder and update every row sharing the mod code. They then
 * pull the next part from pendingParts or the next mod at currentIndex, and reset the queue fields
 * when none remain. All these methods share those fields, handledMods and mpParts, and
 * handler-side UI changes pass through Invoke.
 */
using AltoHttp;
using Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyteZa {
    public partial class frmModDownloader : Form {
        #region UI Events

        /// <summary>
        /// True when the package's Game equals the game combo's SelectedValue, which RefreshTask
        /// binds to the Game property of each distinct game entry.
        /// </summary>
        private Boolean IsPackageOfSelectedGame(ModPackage package) {
            return package.Game.Equals(cmbGameModDownloader.SelectedValue);
        }

        /// <summary>
        /// Rebinds the grid to either the pending subset or the full package list; the subset holds
        /// the same Mod objects as libraryDetails.Mods, so row edits show in both.
        /// </summary>
        private void RefreshModsListOnCheckBoxChanged() {
            if ( chkFilterCheckForUpdates.Checked ) {
                // Only these exact texts count as pending, so rows reading Installing, Updating,
                // Updated, Subscribed, Verifying or any Blocked text are left out of the filtered
                // view.
                String[] _activeActions = new String[] { Properties.frmModDownloader.ActionInstall, Properties.frmModDownloader.ActionUpdate, Properties.frmModDownloader.ActionSubscribe };
                filteredMods = libraryDetails.Mods.FindAll(a => _activeActions.Contains(a.Action));
                if ( filteredMods.Count == 0 ) {
                    MessageBox.Show(Properties.frmModDownloader.FilterNoModPending, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the box raises CheckedChanged, whose handler calls back into this
                    // method with the box unchecked and binds the full list; the return then
                    // leaves that binding in place.
                    chkFilterCheckForUpdates.Checked = false;
                    return;
                }

                // The grid now shows a new list built by FindAll; a row whose Action changes
                // afterwards stays in it until this method runs again, which is why the handlers
                // call FilterModInformation after each change.
                bindingSource.DataSource = filteredMods;
                return;
            }
            // Unchecked, the grid shows every mod of the selected package.
            bindingSource.DataSource = libraryDetails.Mods;
        }

        /// <summary>
        /// Undoes the disabling done in UpdateModsGridView once the verification worker finishes,
        /// and clears the status texts and overall bar left over from that check.
        /// </summary>
        private void EnableFormControls() {
            lblProgressStatusValueModDownloader.Text = string.Empty;
            lblCheckingForUpdatesValueModDownloader.Text = string.Empty;
            pgbProgressModDownloader.Value = 0;
            dgvModsModDownloader.Enabled = true;
            cmbVersionsModDownloader.Enabled = true;
            cmbGameModDownloader.Enabled = true;
            chkFilterCheckForUpdates.Enabled = true;
            btnGenerateCodeModDownloader.Enabled = true;
        }

        /// <summary>
        /// Clears the speed label and both progress bars when the download queue empties; the
        /// status label keeps the Complete text set just before.
        /// </summary>
        private void ResetFormControlsText() {
            lblFilesSizeValueModDownloader.Text = string.Empty;
            pgbModDownloadModDownloader.Value = 0;
            pgbProgressModDownloader.Value = 0;
        }
        #endregion

        #region Tasks

        #region Refresh
        /// <summary>
        /// Fills the game combo from the loaded packages; a null package list gets only the
        /// ConnectionError warning.
        /// </summary>
        private void RefreshTask() {
            try {
                if ( libraries != null ) {
                    cmbGameModDownloader.ValueMember = "Game";
                    cmbGameModDownloader.DisplayMember = "GameName";
                    // Anonymous types compare by their property values, so Distinct keeps one
                    // entry per Game and GameName pair, e.g. three packages spread over two games
                    // give two combo items.
                    cmbGameModDownloader.DataSource = libraries.Select(g => new {
                        g.Game,
                        g.GameName
                    }).Distinct().ToList();

                    // Binding a DataSource selects its first item; resetting to -1 before the
                    // handler is attached leaves no game selected and no versions loaded until the
                    // user picks one.
                    cmbGameModDownloader.SelectedIndex = -1;
                    cmbGameModDownloader.SelectedIndexChanged += new EventHandler(cmbGameModDownloader_SelectedIndexChanged);
                } else {
                    MessageBox.Show(Properties.frmModDownloader.ConnectionError, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorRefreshTasks}{ex.Message}");
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Combo
        /// <summary>
        /// Loads the chosen package into the grid. It settles any running download, disables the
        /// inputs, merges catalog data into each package mod, rebinds the grid and starts the
        /// folder check on taskWorker, whose completion handler re-enables the inputs. A null
        /// selection, as when the combo is reset to -1, does nothing.
        /// </summary>
        private void UpdateModsGridView() {
            try {
                if ( cmbVersionsModDownloader.SelectedItem != null ) {
                    // Switching packages while a queue runs needs consent: Yes stops the transfer
                    // and the queue fields are reset further down, No puts the previous package
                    // back.
                    if ( downloadInProgress ) {
                        if ( MessageBox.Show(Properties.frmModDownloader.WarningActiveDownload, Properties.SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes ) {
                            // The modal dialog keeps the message loop running, so Invoke calls
                            // from the downloader can finish the queue while it is open; the flag
                            // is therefore read again before stopping.
                            if ( downloadInProgress ) {
                                downloadInProgress = false;
                                httpDownloader.Stop();
                            }
                        } else {
                            // The handler is detached while the old package is restored; otherwise
                            // the assignment would raise SelectedIndexChanged and re-enter this
                            // method.
                            cmbVersionsModDownloader.SelectedIndexChanged -= new EventHandler(cmbVersionsModDownloader_SelectedIndexChanged);
                            cmbVersionsModDownloader.SelectedItem = libraryDetails;
                            cmbVersionsModDownloader.SelectedIndexChanged += new EventHandler(cmbVersionsModDownloader_SelectedIndexChanged);
                            return;
                        }
                    }

                    // These stay disabled until RefreshModList's completion handler calls
                    // EnableFormControls.
                    dgvModsModDownloader.Enabled = false;
                    cmbVersionsModDownloader.Enabled = false;
                    cmbGameModDownloader.Enabled = false;
                    chkFilterCheckForUpdates.Enabled = false;
                    btnGenerateCodeModDownloader.Enabled = false;

                    // The combo items are ModPackage objects, so the selected item itself becomes
                    // libraryDetails, the package every later handler reads.
                    libraryDetails = (ModPackage)cmbVersionsModDownloader.SelectedItem;
                    lblModsValueModDownloader.Text = libraryDetails.Mods.Count.ToString();
                    lblVersionValueModDownloader.Text = libraryDetails.Dlc;
                    // A new package starts with an empty queue and its counters back at zero.
                    newListOfModsToDownload = new List<Mod>();
                    handledMods = 0;
                    currentIndex = 0;
                    mpParts = 0;
                    Mod _catalogMod = new Mod();

                    // Each package mod is looked up by ModCode in the allMods catalog and takes
                    // its name, version, hashes, URL, flags and category from it; for a code
                    // absent from allMods, Find returns null and the property read that follows
                    // throws into the catch below.
                    foreach ( Mod _mod in libraryDetails.Mods ) {
                        _catalogMod = allMods.Find(delegate (Mod x) { return x.ModCode.Equals(_mod.ModCode); });
                        _mod.ModName = _catalogMod.ModName;
                        _mod.ModVersion = _catalogMod.ModVersion;
                        _mod.ModDownloadSHA256 = _catalogMod.ModDownloadSHA256;
                        _mod.ModFileSHA256 = _catalogMod.ModFileSHA256;
                        _mod.ModURL = _catalogMod.ModURL;
                        _mod.IsSingleFile = _catalogMod.IsSingleFile;
                        _mod.IsHiddenFile = _catalogMod.IsHiddenFile;
                        _mod.IsTruckerMPCompatible = _catalogMod.IsTruckerMPCompatible;
                        _mod.IsWorkshop = _catalogMod.IsWorkshop;
                        _mod.ModCategory = _catalogMod.ModCategory;
                        // Every row starts with the Verifying text; the worker's completion
                        // handler replaces it on rows still showing it after the check.
                        _mod.Action = Properties.frmModDownloader.StatusVerifying;
                        _mod.PrivateMod = _catalogMod.PrivateMod;
                        _mod.ModBlocked = _catalogMod.ModBlocked;
                        _mod.IsOptionalMod = _catalogMod.IsOptionalMod;
                        // Part lists are copied only for multi-part mods; single-file mods work
                        // from their own URL and hashes.
                        if ( !_catalogMod.IsSingleFile ) {
                            _mod.ModFiles = _catalogMod.ModFiles;
                        }
                    }

                    // Rows are ordered by category, then by name; the sorted list replaces
                    // libraryDetails.Mods, so later FindAll calls and the binding use this order.
                    libraryDetails.Mods = libraryDetails.Mods.OrderBy(a => a.ModCategory).ThenBy(a => a.ModName).ToList();
                    // If the box was checked, clearing it raises CheckedChanged, which rebinds the
                    // current bindingSource before the next lines replace it.
                    chkFilterCheckForUpdates.Checked = false;
                    // A fresh BindingSource per package; the download handlers refresh the grid
                    // through it with ResetBindings.
                    bindingSource = new BindingSource();
                    bindingSource.DataSource = libraryDetails.Mods;
                    dgvModsModDownloader.DataSource = bindingSource;

                    // modFolder joins the game's home directory with ConstantsApi.GameModFolder
                    // and is created when missing; every unzip, move and copy below targets it.
                    modFolder = Path.Combine(game.GameHomeDirPath, ConstantsApi.GameModFolder);
                    if ( !Directory.Exists(modFolder) ) {
                        Directory.CreateDirectory(modFolder);
                    }

                    if ( Directory.Exists(modFolder) ) {
                        lblProgressStatusValueModDownloader.Text = Properties.frmModDownloader.StatusVerifying;
                        // The worker reports progress and accepts cancellation; the form's closing
                        // handler calls CancelAsync on it.
                        taskWorker = new BackgroundWorker {
                            WorkerReportsProgress = true,
                            WorkerSupportsCancellation = true
                        };

                        // The three RefreshModList overloads are picked by delegate type: DoWork
                        // runs the check off the UI thread, ProgressChanged updates the bar and
                        // labels, and RunWorkerCompleted sets the remaining actions.
                        taskWorker.DoWork += new DoWorkEventHandler(RefreshModList);
                        taskWorker.ProgressChanged += new ProgressChangedEventHandler(RefreshModList);
                        taskWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RefreshModList);
                        taskWorker.RunWorkerAsync();

                    } else {
                        // Reached only when the mod folder still does not exist. The grid is
                        // emptied, the game name and package cleared, and the version combo reset
                        // to no selection with its handler detached so UpdateModsGridView is not
                        // re-entered.
                        MessageBox.Show(Properties.frmModDownloader.ErrorGameNotFound + Constants.CharDot + game.GameName, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgvModsModDownloader.DataSource = new List<Mod>();
                        game.GameName = string.Empty;

                        libraryDetails = null;
                        cmbVersionsModDownloader.SelectedIndexChanged -= new EventHandler(cmbVersionsModDownloader_SelectedIndexChanged);
                        cmbVersionsModDownloader.SelectedIndex = -1;
                        dgvModsModDownloader.Enabled = true;
                        cmbVersionsModDownloader.Enabled = true;
                        cmbGameModDownloader.Enabled = true;
                        chkFilterCheckForUpdates.Enabled = true;
                        btnGenerateCodeModDownloader.Enabled = true;
                        cmbVersionsModDownloader.SelectedIndexChanged += new EventHandler(cmbVersionsModDownloader_SelectedIndexChanged);
                    }
                }
            } catch ( Exception ex ) {
                // Failures while loading, including a failed catalog lookup above, are logged and
                // shown.
                NovaLog.Error($"{Properties.SharedMessages.ErrorLoadMod}{ex.Message}");
                MessageBox.Show(ex.Message, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the worker thread; a false result from VerifyModFiles sets e.Cancel, which
        /// BackgroundWorker passes on as Cancelled to the completion overload.
        /// </summary>
        private void RefreshModList(object sender, DoWorkEventArgs e) {
            if ( !VerifyModFiles() ) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Expects UserState to be a string dictionary with Status and FileName keys, otherwise the
        /// cast or the key lookup throws; ProgressPercentage must lie within the bar's Minimum to
        /// Maximum range.
        /// </summary>
        private void RefreshModList(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            Dictionary<string, string> _state = (Dictionary<string, string>)e.UserState;
            Invoke((MethodInvoker)delegate {
                // running on the UI thread
                pgbProgressModDownloader.Value = e.ProgressPercentage;
                lblStatusValueModDownloader.Text = _state["Status"];
                lblCheckingForUpdatesValueModDownloader.Text = _state["FileName"];
            });
        }

        /// <summary>
        /// After the check, rows still showing Verifying get an action unless the run was
        /// cancelled; the inputs are re-enabled and the grid refreshed unless the form is closing.
        /// </summary>
        private void RefreshModList(object sender, RunWorkerCompletedEventArgs e) {
            if ( !e.Cancelled ) {
                foreach ( Mod _mod in libraryDetails.Mods.FindAll(a => a.Action.Equals(Properties.frmModDownloader.StatusVerifying)) ) {
                    // A blocked package marks every such row Blocked; when the timestamps are less
                    // than 31 days apart the day count is appended, e.g. 12 days apart gives the
                    // Blocked text followed by the ActionDays text and 12 in parentheses.
                    if ( libraryDetails.ModPackageBlocked ) {
                        _mod.Action = Properties.frmModDownloader.ActionBlocked;
                        if ( ( modListTimeStamp - userProfile.VtcAcceptationDate ).Days < 31 ) {
                            _mod.Action += String.Format(" ({0} {1})", Properties.frmModDownloader.ActionDays, ( modListTimeStamp - userProfile.VtcAcceptationDate ).Days);
                        }
                    } else if ( !_mod.IsWorkshop ) {
                        // Non-workshop mods become Install; workshop mods become Subscribe in the
                        // branch below.
                        _mod.Action = Properties.frmModDownloader.ActionInstall;
                    } else {
                        _mod.Action = Properties.frmModDownloader.ActionSubscribe;
                    }
                }
            }

            // The closing handler sets cancelledChecking while this worker runs, and the form's
            // controls are then left alone.
            if ( !cancelledChecking ) {
                Invoke((MethodInvoker)EnableFormControls);
                RefreshModsBindingSource();
            }
        }
        #endregion

        #region Mods
        /// <summary>
        /// Reapplies the filter choice through Invoke so the download handlers can call it; on the
        /// UI thread Invoke runs the delegate directly.
        /// </summary>
        private void FilterModInformation() {
            try {
                Invoke((MethodInvoker)delegate {
                    // running on the UI thread
                    RefreshModsListOnCheckBoxChanged();
                });
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorFilterBox}{ex.Message}");
                MessageBox.Show(ex.Message, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the selected package's activation code. A package that is neither
        /// TruckersMP-compatible nor a standalone map has its code put on the clipboard; otherwise
        /// the matching dialogs are shown, both in turn when both flags are set.
        /// </summary>
        private void GenerateActivationCode() {
            try {
                if ( libraryDetails != null ) {
                    if ( !libraryDetails.IsTruckerMPCompatible && !libraryDetails.IsStandaloneMap ) {
                        Clipboard.Clear();
                        Clipboard.SetText(libraryDetails.ModPackageActivationCode);
                        MessageBox.Show(Properties.frmModDownloader.ActivationCodeCopied + Constants.CharDot + libraryDetails.ModPackageName + Constants.CharDot + Environment.NewLine + Environment.NewLine + Properties.frmModDownloader.ActivationCodeReminder, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
                        if ( libraryDetails.IsTruckerMPCompatible ) {
                            using ( frmModDownloaderActivationCode _frmModDownloaderActivationCode = new frmModDownloaderActivationCode(libraryDetails.ModPackageName, libraryDetails.ModPackageActivationCode, libraryDetails.ModPackageTmpActivationCode) ) {
                                _frmModDownloaderActivationCode.ShowDialog();
                            }
                        }

                        if ( libraryDetails.IsStandaloneMap ) {
                            using ( frmModDownloaderStandaloneMap _frmModDownloaderStandaloneMap = new frmModDownloaderStandaloneMap(game.GameName, libraryDetails.ModPackageName, libraryDetails.ModPackageActivationCode, libraryDetails.StandaloneProfileUrl) ) {
                                _frmModDownloaderStandaloneMap.ShowDialog();
                            }
                        }
                    }
                } else {
                    MessageBox.Show(Properties.frmModDownloader.ErrorModPackNotSelected, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorCopyCode}{ex.Message}");
                MessageBox.Show(ex.Message, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Acts on a clicked row after dgvModsModDownloader_CellContentClick has set its action to
        /// Installing or Updating. Workshop mods open their page; single-file mods reuse a recorded
        /// file with the same hash or join the download queue; multi-part mods do the same per
        /// part, collecting missing parts in pendingParts. A download starts only when none is
        /// running; otherwise the completion handlers reach the queued mod through currentIndex.
        /// </summary>
        private void OpenUrlOrDownload(Mod selectedMod) {
            try {
                if ( selectedMod.IsWorkshop ) {
                    if ( selectedMod.Action.Equals(Properties.frmModDownloader.ActionSubscribe) ) {
                        // Process.Start hands the workshop URL to the system; every row with this
                        // code then reads Subscribed, which the click handler treats as done.
                        Process.Start(selectedMod.ModURL);
                        foreach ( Mod _mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(selectedMod.ModCode)) ) { // Each row of the code is set through the loop variable, not selectedMod alone.
                            _mod.Action = Properties.frmModDownloader.ActionSubscribed;
                        }

                        // The grid is refreshed after the action change and, with the filter on,
                        // the subscribed rows drop out of the filtered view.
                        RefreshModsBindingSource();
                        if ( chkFilterCheckForUpdates.Checked ) {
                            FilterModInformation();
                        }
                    }
                } else {
                    if ( selectedMod.IsSingleFile ) {
                        // Compares against ModFileSHA256, the hash of the unpacked file, not the
                        // hash of the downloaded archive.
                        String _foundFilePath = GetRecordedFilePath(selectedMod.ModFileSHA256);
                        if ( !String.IsNullOrEmpty(_foundFilePath) ) {
                            // Yes moves the found file to the installed name, No copies it there
                            // and leaves the original in place; both end with the rows marked
                            // Updated.
                            DialogResult _dialogResult = MessageBox.Show(Properties.frmModDownloader.FileFound, Properties.SharedMessages.TitleInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if ( _dialogResult == DialogResult.Yes ) {
                                // Installed single-file mods are named "{code}-{version}" plus the
                                // mod extension, e.g. code ABC at version 3 becomes "ABC-3" with
                                // the extension. Another file already there is replaced; a found
                                // file that already has the target name stays where it is.
                                String _modNewPathFullName = Path.Combine(modFolder, String.Format($"{selectedMod.ModCode}-{selectedMod.ModVersion}{ConstantsNovaTask.ModExtension}"));
                                if ( !_modNewPathFullName.Equals(_foundFilePath) ) {
                                    if ( File.Exists(_modNewPathFullName) ) {
                                        File.Delete(_modNewPathFullName);
                                    }

                                    File.Move(_foundFilePath, _modNewPathFullName);
                                }

                                foreach ( Mod _mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(selectedMod.ModCode)) ) { // Each row of the code is set through the loop variable, not selectedMod alone.
                                    _mod.ModVersionInstalled = selectedMod.ModVersion;
                                    _mod.Action = Properties.frmModDownloader.ActionUpdated;
                                }

                                // Files recorded for the same code at a lower version are deleted,
                                // e.g. with versions 2 and 3 recorded, choosing version 3 removes
                                // only the version 2 file; recordedModFiles is not null here
                                // because GetRecordedFilePath returns paths only from it.
                                foreach ( Mod _oldMod in recordedModFiles.FindAll(a => a.ModCode != null && a.ModCode.Equals(selectedMod.ModCode) && a.ModVersion < selectedMod.ModVersion) ) {
                                    if ( File.Exists(_oldMod.ModLocalPath) ) {
                                        File.Delete(_oldMod.ModLocalPath);
                                    }
                                }

                                RefreshModsBindingSource();
                                if ( chkFilterCheckForUpdates.Checked ) {
                                    FilterModInformation();
                                }

                                // A file reused from disk is never queued for download.
                                return;
                            } else {
                                // Same target name as the Yes branch, but the found file is copied
                                // instead of moved.
                                String _modExistsPathFullName = Path.Combine(modFolder, String.Format($"{selectedMod.ModCode}-{selectedMod.ModVersion}{ConstantsNovaTask.ModExtension}"));
                                if ( !_modExistsPathFullName.Equals(_foundFilePath) ) {
                                    if ( File.Exists(_modExistsPathFullName) ) {
                                        File.Delete(_modExistsPathFullName);
                                    }

                                    File.Copy(_foundFilePath, _modExistsPathFullName, true);
                                }
                                foreach ( Mod _mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(selectedMod.ModCode)) ) { // Each row of the code is set through the loop variable, not selectedMod alone.
                                    _mod.ModVersionInstalled = selectedMod.ModVersion;
                                    _mod.Action = Properties.frmModDownloader.ActionUpdated;
                                }

                                foreach ( Mod _oldMod in recordedModFiles.FindAll(a => a.ModCode != null && a.ModCode.Equals(selectedMod.ModCode) && a.ModVersion < selectedMod.ModVersion) ) {
                                    if ( File.Exists(_oldMod.ModLocalPath) ) {
                                        File.Delete(_oldMod.ModLocalPath);
                                    }
                                }

                                RefreshModsBindingSource();
                                if ( chkFilterCheckForUpdates.Checked ) {
                                    FilterModInformation();
                                }

                                return;
                            }
                        } else {
                            // A mod not found locally is queued when its row reads Installing or
                            // Updating; the label then shows handled over queued mods, e.g. 1/3
                            // when one of three queued mods has finished.
                            if ( selectedMod.Action.Equals(Properties.frmModDownloader.ActionInstalling) || selectedMod.Action.Equals(Properties.frmModDownloader.ActionUpdating) ) {
                                newListOfModsToDownload.Add(selectedMod);
                                lblStatusValueModDownloader.Text = String.Format($"{handledMods}/{newListOfModsToDownload.Count}");
                                // With a transfer running, the mod waits at its queue position
                                // until a completion or error handler advances currentIndex to it.
                                if ( !downloadInProgress ) {
                                    DownloadMod(selectedMod.ModURL);
                                }
                            }
                        }
                    } else {
                        // A TruckersMP-compatible mod asks whether extra TruckersMP-named copies
                        // should be made; a Yes sets truckersMPmodeCompatible, which the part
                        // handlers read.
                        if ( selectedMod.IsTruckerMPCompatible ) {
                            DialogResult _dialogResult = MessageBox.Show(Properties.frmModDownloader.TruckersMPCompatibleMod, Properties.SharedMessages.TitleInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if ( _dialogResult == DialogResult.Yes ) {
                                truckersMPmodeCompatible = true;
                            }
                        }

                        String _foundFilePath = String.Empty;
                        // With no multi-part mod in transfer, this mod's parts are counted from
                        // zero.
                        if ( pendingParts == null ) {
                            mpParts = 0;
                        }

                        // Each part is handled on its own: found parts are moved or copied,
                        // missing ones collected in pendingParts.
                        foreach ( MultipartFile _file in selectedMod.ModFiles ) {
                            // Each part is matched by its own FileSHA256 against the recorded
                            // files.
                            _foundFilePath = GetRecordedFilePath(_file.FileSHA256);
                            if ( !String.IsNullOrEmpty(_foundFilePath) ) {
                                DialogResult _dialogResult = MessageBox.Show(Properties.frmModDownloader.FileFound, Properties.SharedMessages.TitleInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if ( _dialogResult == DialogResult.Yes ) {
                                    // Parts are named "{code}-{part}-{version}" plus the mod
                                    // extension, e.g. code ABC, part 2, version 3 gives "ABC-2-3"
                                    // with the extension.
                                    String _modNewPathFullName = Path.Combine(modFolder, String.Format($"{selectedMod.ModCode}-{_file.FilePart}-{selectedMod.ModVersion}{ConstantsNovaTask.ModExtension}"));
                                    if ( !_modNewPathFullName.Equals(_foundFilePath) ) {
                                        if ( File.Exists(_modNewPathFullName) ) {
                                            File.Delete(_modNewPathFullName);
                                        }

                                        File.Move(_foundFilePath, _modNewPathFullName);
                                    }

                                    // With TruckersMP mode on, the part is also copied under
                                    // FileNameTruckerMP, overwriting any earlier copy of that
                                    // name.
                                    if ( truckersMPmodeCompatible ) {
                                        File.Copy(_modNewPathFullName, Path.Combine(modFolder, $"{_file.FileNameTruckerMP}{ConstantsNovaTask.ModExtension}"), true);
                                    }

                                    // mpParts counts the parts settled for this mod; rows become
                                    // Updated here only when every part was found locally and none
                                    // waits for download, e.g. three parts all found bring mpParts
                                    // to 3 with pendingParts still null.
                                    mpParts++;
                                    if ( mpParts == selectedMod.ModFiles.Count && pendingParts == null ) {
                                        foreach ( Mod _mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(selectedMod.ModCode)) ) { // Each row of the code is set through the loop variable, not selectedMod alone.
                                            _mod.ModVersionInstalled = selectedMod.ModVersion;
                                            _mod.Action = Properties.frmModDownloader.ActionUpdated;
                                        }
                                    }

                                    // Only the same part number of older recorded versions is
                                    // deleted, so the other parts of those versions stay until
                                    // their own part is processed.
                                    foreach ( Mod _oldMod in recordedModFiles.FindAll(a => a.ModCode != null && a.ModCode.Equals(selectedMod.ModCode) && a.ModVersion < selectedMod.ModVersion) ) {
                                        foreach ( MultipartFile _multipartFile in _oldMod.ModFiles.FindAll(a => a.FilePart == _file.FilePart) ) {
                                            if ( File.Exists(_multipartFile.FileLocalPath) ) {
                                                File.Delete(_multipartFile.FileLocalPath);
                                            }
                                        }
                                    }

                                    RefreshModsBindingSource();
                                    if ( chkFilterCheckForUpdates.Checked ) {
                                        FilterModInformation();
                                    }
                                } else {
                                    String _modExistsPathFullName = Path.Combine(modFolder, String.Format($"{selectedMod.ModCode}-{_file.FilePart}-{selectedMod.ModVersion}{ConstantsNovaTask.ModExtension}"));
                                    // A found file that already has the target name is not copied
                                    // onto itself.
                                    if ( !_modExistsPathFullName.Equals(_foundFilePath) ) {
                                        File.Copy(_foundFilePath, _modExistsPathFullName, true);
                                    }

                                    if ( truckersMPmodeCompatible ) {
                                        File.Copy(_modExistsPathFullName, Path.Combine(modFolder, $"{_file.FileNameTruckerMP}{ConstantsNovaTask.ModExtension}"), true);
                                    }

                                    mpParts++;
                                    if ( mpParts == selectedMod.ModFiles.Count && pendingParts == null ) {
                                        foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(selectedMod.ModCode)) ) { // Each row of the code is set through the loop variable, not selectedMod alone.
                                            mod.ModVersionInstalled = selectedMod.ModVersion;
                                            mod.Action = Properties.frmModDownloader.ActionUpdated;
                                        }
                                    }

                                    foreach ( Mod _oldMod in recordedModFiles.FindAll(a => a.ModCode != null && a.ModCode.Equals(selectedMod.ModCode) && a.ModVersion < selectedMod.ModVersion) ) {
                                        foreach ( MultipartFile _multipartFile in _oldMod.ModFiles.FindAll(a => a.FilePart == _file.FilePart) ) {
                                            if ( File.Exists(_multipartFile.FileLocalPath) ) {
                                                File.Delete(_multipartFile.FileLocalPath);
                                            }
                                        }
                                    }

                                    RefreshModsBindingSource();
                                    if ( chkFilterCheckForUpdates.Checked ) {
                                        FilterModInformation();
                                    }
                                }
                            } else {
                                // A missing part is queued only when the row reads Installing or
                                // Updating.
                                if ( selectedMod.Action.Equals(Properties.frmModDownloader.ActionInstalling) || selectedMod.Action.Equals(Properties.frmModDownloader.ActionUpdating) ) {
                                    // The first missing part creates pendingParts and queues the mod
                                    // once; later parts are only appended.
                                    if ( pendingParts == null ) {
                                        pendingParts = new List<MultipartFile>();
                                        newListOfModsToDownload.Add(selectedMod);
                                    }

                                    pendingParts.Add(_file);
                                    lblStatusValueModDownloader.Text = String.Format($"{handledMods}/{newListOfModsToDownload.Count}");
                                    // Only the first missing part starts a transfer; the rest
                                    // follow from the completion handler as the head of pendingParts
                                    // is removed.
                                    if ( !downloadInProgress ) {
                                        DownloadMod(_file.FileURL);
                                    }
                                }
                            }
                        }
                    }
                }
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorModListMessage}{ex.Message}");
                MessageBox.Show(ex.Message, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Finds a file on disk by content hash. Single-file records are searched first by
        /// ModFileSHA256, then the parts of multi-part records by FileSHA256; the first match's
        /// local path is returned, and null when nothing matches or nothing is recorded.
        /// </summary>
        private String GetRecordedFilePath(String fileSHA256) {
            if ( recordedModFiles != null ) {
                foreach ( Mod _mod in recordedModFiles.FindAll(a => a.IsSingleFile && a.ModFileSHA256.Equals(fileSHA256)) ) {
                    return _mod.ModLocalPath;
                }

                foreach ( Mod _mod in recordedModFiles.FindAll(a => !a.IsSingleFile) ) {
                    foreach ( MultipartFile _file in _mod.ModFiles.FindAll(a => a.FileSHA256.Equals(fileSHA256)) ) {
                        return _file.FileLocalPath;
                    }
                }
            }
            return null;
        }
        #endregion

        #region Downloads
        /// <summary>
        /// Starts one transfer into the temp folder with a new HttpDownloader whose four events
        /// drive the queue; the mod at currentIndex must already be in newListOfModsToDownload,
        /// since its name is read from there.
        /// </summary>
        private void DownloadMod(string modUrl) {
            try {
                httpDownloader = new HttpDownloader(modUrl, tempDirectoryPath);
                httpDownloader.DownloadInfoReceived += httpDownloader_DownloadInfoReceived;
                httpDownloader.ProgressChanged += httpDownloader_ProgressChanged;
                httpDownloader.DownloadCompleted += httpDownloader_DownloadCompleted;
                httpDownloader.ErrorOccured += HttpDownloader_ErrorOccured;

                // Set before Start so a click arriving during the transfer queues its mod instead
                // of starting a second download.
                downloadInProgress = true;
                if ( newListOfModsToDownload[currentIndex].IsSingleFile ) {
                    ChangeLblFileNameText(newListOfModsToDownload[currentIndex].ModName);
                } else {
                    // The multi-part label is the mod name, then mpParts + 1 and the part count
                    // joined by Constants.CharSpace and Constants.CharForwardSlash, e.g. mpParts 1
                    // of 3 files shows part 2 of 3.
                    ChangeLblFileNameText(String.Format($"{newListOfModsToDownload[currentIndex].ModName}{Constants.CharSpace}{mpParts + 1}{Constants.CharForwardSlash}{newListOfModsToDownload[currentIndex].ModFiles.Count}"));
                }
                httpDownloader.Start();
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorDownload}{ex.Message}");
                MessageBox.Show(ex.Message, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles a failed transfer like a failed check: the mod or part counts as handled, the
        /// rows return to their pre-click action, and the queue moves on as in
        /// httpDownloader_DownloadCompleted.
        /// </summary>
        private void HttpDownloader_ErrorOccured(object sender, ErrorEventArgs e) {
            try {
                // The failing downloader is paused before the message box, which holds this
                // handler until it is dismissed.
                httpDownloader.Pause();
                MessageBox.Show(e.GetException().Message + Environment.NewLine + Environment.NewLine + Properties.SharedMessages.ErrorDownload + Constants.CharDot + newListOfModsToDownload[currentIndex].ModName);

                // Installing maps back to Install and Updating to Update through
                // GetCurrentLanguageResourceKey; any other text leaves the rows unchanged.
                if ( newListOfModsToDownload[currentIndex].IsSingleFile ) {
                    foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode)) ) {
                        String _currentLanguageResourceKey = GetCurrentLanguageResourceKey(newListOfModsToDownload[currentIndex].Action);
                        switch ( _currentLanguageResourceKey ) {
                            case nameof(Constants.AppActionInstall):
                                mod.Action = Properties.frmModDownloader.ActionInstall;
                                break;
                            case nameof(Constants.AppActionUpdate):
                                mod.Action = Properties.frmModDownloader.ActionUpdate;
                                break;
                        }
                    }

                    handledMods++;
                } else {
                    // For a multi-part mod the failed part is counted and dropped from the head of
                    // pendingParts, and the failure flag makes the rows revert once the last
                    // pending part has been processed.
                    mpParts++;
                    multipartFileDownloadFailed = true;
                    pendingParts.RemoveAt(0);
                    // The remaining parts continue with the new head; the return skips the queue
                    // step below, which runs only after the mod's last part.
                    if ( pendingParts.Count >= 1 ) {
                        DownloadMod(pendingParts[0].FileURL);
                        return;
                    } else {
                        handledMods++;
                        pendingParts = null;
                        foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode)) ) {
                            if ( !multipartFileDownloadFailed ) {
                                mod.ModVersionInstalled = newListOfModsToDownload[currentIndex].ModVersion;
                                mod.Action = Properties.frmModDownloader.ActionUpdated;
                            } else {
                                String _currentLanguageResourceKey = GetCurrentLanguageResourceKey(newListOfModsToDownload[currentIndex].Action);
                                switch ( _currentLanguageResourceKey ) {
                                    case nameof(Constants.AppActionInstall):
                                        mod.Action = Properties.frmModDownloader.ActionInstall;
                                        break;
                                    case nameof(Constants.AppActionUpdate):
                                        mod.Action = Properties.frmModDownloader.ActionUpdate;
                                        break;
                                }
                            }
                        }
                        multipartFileDownloadFailed = false;

                        RefreshModsBindingSource();
                        if ( chkFilterCheckForUpdates.Checked ) {
                            FilterModInformation();
                        }
                    }

                }

                // Moves to the next queued mod while some are unhandled, e.g. three queued with
                // handledMods 1 gives currentIndex 1; a queue of one, or a fully handled one,
                // resets all queue fields and shows Complete.
                if ( newListOfModsToDownload.Count > 1 && newListOfModsToDownload.Count > handledMods ) {
                    currentIndex++;
                    if ( newListOfModsToDownload[currentIndex].IsSingleFile ) {
                        DownloadMod(newListOfModsToDownload[currentIndex].ModURL);
                    } else {
                        DownloadMod(newListOfModsToDownload[currentIndex].ModFiles[0].FileURL);
                    }
                } else {
                    // Clearing downloadInProgress lets the next click start a new transfer.
                    downloadInProgress = false;
                    newListOfModsToDownload = new List<Mod>();
                    pendingParts = null;
                    handledMods = 0;
                    mpParts = 0;
                    currentIndex = 0;
                    ChangeFormControlText(Properties.frmModDownloader.StatusComplete);
                    ChangeLblFileNameText(string.Empty);
                    ChangeLblPartsText(string.Empty);
                    RefreshModsBindingSource();
                    Invoke((MethodInvoker)ResetFormControlsText);
                    if ( chkFilterCheckForUpdates.Checked ) {
                        FilterModInformation();
                    }
                }
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorEventError}{ex.Message}");
            }
        }

        /// <summary>
        /// Processes a finished transfer. The archive is checked against the expected download
        /// hash, unzipped into modFolder, and the unpacked file checked against its own hash; then
        /// rows and recorded files are updated and the next part or mod is started. Update differs
        /// from Install in also deleting the file of the installed version.
        /// </summary>
        private void httpDownloader_DownloadCompleted(object sender, EventArgs e) {
            try {
                ChangeFormControlText(Properties.frmModDownloader.StatusVerifying);

                if ( newListOfModsToDownload[currentIndex].IsSingleFile ) {
                    // The first check is on the downloaded archive; a mismatch goes to the
                    // corrupt-file branch, which deletes it and reverts the rows.
                    if ( newListOfModsToDownload[currentIndex].ModDownloadSHA256.Equals(HashHelper.GetSHA256(httpDownloader.FullFileName)) ) {
                        String _currentLanguageResourceKey = GetCurrentLanguageResourceKey(newListOfModsToDownload[currentIndex].Action);
                        switch ( _currentLanguageResourceKey ) {
                            case nameof(Constants.AppActionInstall):
                                ChangeFormControlText(Properties.frmModDownloader.StatusUnzipping);
                                // The archive is expected to unpack to "{code}-{version}" plus the
                                // mod extension in modFolder; that exact path is then hidden if
                                // needed and hashed.
                                ZipUtility.UnzipFile(httpDownloader.FullFileName, modFolder);
                                String _modNewPathFullName = Path.Combine(modFolder, String.Format($"{newListOfModsToDownload[currentIndex].ModCode}-{newListOfModsToDownload[currentIndex].ModVersion}{ConstantsNovaTask.ModExtension}"));
                                // IsHiddenFile adds the Hidden attribute while keeping the file's
                                // other attributes.
                                if ( newListOfModsToDownload[currentIndex].IsHiddenFile ) {
                                    File.SetAttributes(_modNewPathFullName, File.GetAttributes(_modNewPathFullName) | FileAttributes.Hidden);
                                }

                                ChangeFormControlText(Properties.frmModDownloader.StatusVerifying);
                                if ( newListOfModsToDownload[currentIndex].ModFileSHA256.Equals(HashHelper.GetSHA256(_modNewPathFullName)) ) {
                                    // The archive in the temp folder is deleted only after the
                                    // unpacked file passes its check.
                                    File.Delete(httpDownloader.FullFileName);

                                    foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode)) ) {
                                        mod.ModVersionInstalled = newListOfModsToDownload[currentIndex].ModVersion;
                                        mod.Action = Properties.frmModDownloader.ActionUpdated;
                                    }

                                    handledMods++;

                                    RefreshModsBindingSource();
                                } else {
                                    // An unpacked file failing its hash sends the rows back to
                                    // Install; the mod still counts as handled.
                                    foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode)) ) {
                                        mod.Action = Properties.frmModDownloader.ActionInstall;
                                    }

                                    handledMods++;
                                }
                                break;
                            // Update unpacks the same way and, on success, also removes the file
                            // of the previously installed version, named with ModVersionInstalled,
                            // e.g. version 2 installed and 3 downloaded removes "{code}-2" after
                            // "{code}-3" passes.
                            case nameof(Constants.AppActionUpdate):
                                ChangeFormControlText(Properties.frmModDownloader.StatusUnzipping);
                                ZipUtility.UnzipFile(httpDownloader.FullFileName, modFolder);

                                _modNewPathFullName = Path.Combine(modFolder, String.Format($"{newListOfModsToDownload[currentIndex].ModCode}-{newListOfModsToDownload[currentIndex].ModVersion}{ConstantsNovaTask.ModExtension}"));

                                String _modOldPathFullName = Path.Combine(modFolder, String.Format($"{newListOfModsToDownload[currentIndex].ModCode}-{newListOfModsToDownload[currentIndex].ModVersionInstalled}{ConstantsNovaTask.ModExtension}"));

                                if ( newListOfModsToDownload[currentIndex].IsHiddenFile ) {
                                    File.SetAttributes(_modNewPathFullName, File.GetAttributes(_modNewPathFullName) | FileAttributes.Hidden);
                                }

                                ChangeFormControlText(Properties.frmModDownloader.StatusVerifying);
                                if ( newListOfModsToDownload[currentIndex].ModFileSHA256.Equals(HashHelper.GetSHA256(_modNewPathFullName)) ) {
                                    File.Delete(httpDownloader.FullFileName);

                                    if ( File.Exists(_modOldPathFullName) ) {
                                        File.Delete(_modOldPathFullName);
                                    }

                                    foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode)) ) {
                                        mod.ModVersionInstalled = newListOfModsToDownload[currentIndex].ModVersion;
                                        mod.Action = Properties.frmModDownloader.ActionUpdated;
                                    }

                                    handledMods++;

                                    RefreshModsBindingSource();
                                } else {
                                    foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode)) ) {
                                        // A failed check sends the rows back to Update and still
                                        // counts the mod as handled.
                                        mod.Action = Properties.frmModDownloader.ActionUpdate;
                                    }

                                    handledMods++;
                                }
                                break;
                        }

                    } else {
                        // Archive hash mismatch: the archive is deleted and the rows revert
                        // according to the queued mod's in-progress action.
                        MessageBox.Show(Properties.frmModDownloader.ErrorDownloadedFileCorrupt, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        File.Delete(httpDownloader.FullFileName);
                        foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode)) ) {
                            String _currentLanguageResourceKey = GetCurrentLanguageResourceKey(newListOfModsToDownload[currentIndex].Action);
                            switch ( _currentLanguageResourceKey ) {
                                case nameof(Constants.AppActionInstall):
                                    mod.Action = Properties.frmModDownloader.ActionInstall;
                                    break;
                                case nameof(Constants.AppActionUpdate):
                                    mod.Action = Properties.frmModDownloader.ActionUpdate;
                                    break;
                            }
                        }

                        handledMods++;
                    }
                } else {
                    // For a multi-part mod the head of pendingParts is the part just transferred,
                    // checked against its FileDownloadSHA256.
                    if ( pendingParts[0].FileDownloadSHA256.Equals(HashHelper.GetSHA256(httpDownloader.FullFileName)) ) {
                        String _currentLanguageResourceKey = GetCurrentLanguageResourceKey(newListOfModsToDownload[currentIndex].Action);
                        switch ( _currentLanguageResourceKey ) {
                            case nameof(Constants.AppActionInstall):
                                ChangeFormControlText(Properties.frmModDownloader.StatusUnzipping);

                                ZipUtility.UnzipFile(httpDownloader.FullFileName, modFolder);

                                // Parts unpack to "{code}-{part}-{version}" plus the extension,
                                // the same names used when local parts are reused.
                                String _modNewPathFullName = Path.Combine(modFolder, String.Format($"{newListOfModsToDownload[currentIndex].ModCode}-{pendingParts[0].FilePart}-{newListOfModsToDownload[currentIndex].ModVersion}{ConstantsNovaTask.ModExtension}"));

                                ChangeFormControlText(Properties.frmModDownloader.StatusVerifying);
                                if ( pendingParts[0].FileSHA256.Equals(HashHelper.GetSHA256(_modNewPathFullName)) ) {
                                    // The TruckersMP copy needs both the user's Yes and the mod's
                                    // own compatibility flag.
                                    if ( truckersMPmodeCompatible && newListOfModsToDownload[currentIndex].IsTruckerMPCompatible ) {
                                        File.Copy(_modNewPathFullName, Path.Combine(modFolder, $"{pendingParts[0].FileNameTruckerMP}{ConstantsNovaTask.ModExtension}"), true); // The TruckersMP name has no version, so an earlier copy is replaced.

                                    }

                                    File.Delete(httpDownloader.FullFileName);
                                    // The verified part is recorded under its mod code and version
                                    // so GetRecordedFilePath can later find it by hash; parts of the same
                                    // version are appended to one entry.
                                    if ( recordedModFiles != null ) {
                                        if ( recordedModFiles.Where(a => a.ModCode != null && a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode) && a.ModVersion == newListOfModsToDownload[currentIndex].ModVersion).Count() == 0 ) {
                                            recordedModFiles.Add(new Mod(newListOfModsToDownload[currentIndex].ModCode, _modNewPathFullName, newListOfModsToDownload[currentIndex].ModVersion, pendingParts[0].FileSHA256, pendingParts[0].FilePart));
                                        } else {
                                            foreach ( Mod mod in recordedModFiles.FindAll(a => a.ModCode != null && a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode) && a.ModVersion == newListOfModsToDownload[currentIndex].ModVersion) ) {
                                                mod.ModFiles.Add(new MultipartFile(pendingParts[0].FilePart, pendingParts[0].FileSHA256, _modNewPathFullName));
                                            }
                                        }
                                    } else {
                                        recordedModFiles = new List<Mod> { new Mod(newListOfModsToDownload[currentIndex].ModCode, _modNewPathFullName, newListOfModsToDownload[currentIndex].ModVersion, pendingParts[0].FileSHA256, pendingParts[0].FilePart) };
                                    }


                                    if ( recordedModFiles != null ) {
                                        foreach ( Mod mod in recordedModFiles.FindAll(a => a.ModCode != null && a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode) && a.ModVersion < newListOfModsToDownload[currentIndex].ModVersion) ) {
                                            foreach ( MultipartFile multipartFile in mod.ModFiles.FindAll(a => a.FilePart == pendingParts[0].FilePart) ) {
                                                if ( File.Exists(multipartFile.FileLocalPath) ) {
                                                    File.Delete(multipartFile.FileLocalPath);
                                                }
                                            }
                                        }
                                    }
                                } else {
                                    // A part failing its unpacked-file hash flags the whole mod as
                                    // failed, but the remaining parts are still downloaded.
                                    multipartFileDownloadFailed = true;
                                }
                                break;
                            case nameof(Constants.AppActionUpdate):
                                ChangeFormControlText(Properties.frmModDownloader.StatusUnzipping);

                                ZipUtility.UnzipFile(httpDownloader.FullFileName, modFolder);

                                _modNewPathFullName = Path.Combine(modFolder, String.Format($"{newListOfModsToDownload[currentIndex].ModCode}-{pendingParts[0].FilePart}-{newListOfModsToDownload[currentIndex].ModVersion}{ConstantsNovaTask.ModExtension}"));

                                // For Update, the installed version's file of the same part is
                                // removed once the new part passes.
                                String _modOldPathFullName = Path.Combine(modFolder, String.Format($"{newListOfModsToDownload[currentIndex].ModCode}-{pendingParts[0].FilePart}-{newListOfModsToDownload[currentIndex].ModVersionInstalled}{ConstantsNovaTask.ModExtension}"));

                                ChangeFormControlText(Properties.frmModDownloader.StatusVerifying);
                                if ( pendingParts[0].FileSHA256.Equals(HashHelper.GetSHA256(_modNewPathFullName)) ) {
                                    if ( truckersMPmodeCompatible && newListOfModsToDownload[currentIndex].IsTruckerMPCompatible ) {
                                        File.Copy(_modNewPathFullName, Path.Combine(modFolder, $"{pendingParts[0].FileNameTruckerMP}{ConstantsNovaTask.ModExtension}"), true); // The TruckersMP name has no version, so an earlier copy is replaced.

                                    }

                                    File.Delete(httpDownloader.FullFileName);

                                    if ( File.Exists(_modOldPathFullName) ) {
                                        File.Delete(_modOldPathFullName);
                                    }

                                    if ( recordedModFiles != null ) {
                                        if ( recordedModFiles.Where(a => a.ModCode != null && a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode) && a.ModVersion == newListOfModsToDownload[currentIndex].ModVersion).Count() == 0 ) {
                                            recordedModFiles.Add(new Mod(newListOfModsToDownload[currentIndex].ModCode, _modNewPathFullName, newListOfModsToDownload[currentIndex].ModVersion, pendingParts[0].FileSHA256, pendingParts[0].FilePart));
                                        } else {
                                            foreach ( Mod mod in recordedModFiles.FindAll(a => a.ModCode != null && a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode) && a.ModVersion == newListOfModsToDownload[currentIndex].ModVersion) ) {
                                                mod.ModFiles.Add(new MultipartFile(pendingParts[0].FilePart, pendingParts[0].FileSHA256, _modNewPathFullName));
                                            }
                                        }
                                    } else {
                                        recordedModFiles = new List<Mod> { new Mod(newListOfModsToDownload[currentIndex].ModCode, _modNewPathFullName, newListOfModsToDownload[currentIndex].ModVersion, pendingParts[0].FileSHA256, pendingParts[0].FilePart) };
                                    }


                                    if ( recordedModFiles != null ) {
                                        foreach ( Mod mod in recordedModFiles.FindAll(a => a.ModCode != null && a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode) && a.ModVersion < newListOfModsToDownload[currentIndex].ModVersion) ) {
                                            // Unlike Install, which deletes only the same part
                                            // number, Update deletes every part recorded for lower
                                            // versions of this code.
                                            foreach ( MultipartFile multipartFile in mod.ModFiles ) {
                                                if ( File.Exists(multipartFile.FileLocalPath) ) {
                                                    File.Delete(multipartFile.FileLocalPath);
                                                }
                                            }
                                        }
                                    }
                                } else {
                                    multipartFileDownloadFailed = true;
                                }
                                break;
                        }

                        // The head of pendingParts is always the part just handled, so it is removed
                        // whether the part passed or failed.
                        mpParts++;
                        pendingParts.RemoveAt(0);
                    } else {
                        // Archive hash mismatch for a part: it is deleted, counted, flagged as
                        // failed and dropped from pendingParts.
                        MessageBox.Show(Properties.frmModDownloader.ErrorDownloadedFileCorrupt, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        File.Delete(httpDownloader.FullFileName);

                        mpParts++;
                        multipartFileDownloadFailed = true;
                        pendingParts.RemoveAt(0);
                    }

                    // Further parts start right away and return; the queue step below waits until
                    // the mod's last part.
                    if ( pendingParts.Count >= 1 ) {
                        DownloadMod(pendingParts[0].FileURL);
                        return;
                    } else {
                        // Last part done: rows become Updated with the new installed version only
                        // if no part of this mod failed, else they revert; the flag is then
                        // cleared for the next mod.
                        foreach ( Mod mod in libraryDetails.Mods.FindAll(a => a.ModCode.Equals(newListOfModsToDownload[currentIndex].ModCode)) ) {
                            if ( !multipartFileDownloadFailed ) {
                                mod.ModVersionInstalled = newListOfModsToDownload[currentIndex].ModVersion;
                                mod.Action = Properties.frmModDownloader.ActionUpdated;
                            } else {
                                String _currentLanguageResourceKey = GetCurrentLanguageResourceKey(newListOfModsToDownload[currentIndex].Action);
                                switch ( _currentLanguageResourceKey ) {
                                    case nameof(Constants.AppActionInstall):
                                        mod.Action = Properties.frmModDownloader.ActionInstall;
                                        break;
                                    case nameof(Constants.AppActionUpdate):
                                        mod.Action = Properties.frmModDownloader.ActionUpdate;
                                        break;
                                }
                            }
                        }
                        multipartFileDownloadFailed = false;

                        handledMods++;
                        pendingParts = null;
                        RefreshModsBindingSource();
                        if ( chkFilterCheckForUpdates.Checked ) {
                            FilterModInformation();
                        }
                    }
                }

                // Shows handled over queued mods, e.g. 2/3.
                ChangeLblPartsText(String.Format($"{handledMods}/{newListOfModsToDownload.Count}"));

                // Same advance-or-finish step as in HttpDownloader_ErrorOccured.
                if ( newListOfModsToDownload.Count > 1 && newListOfModsToDownload.Count > handledMods ) {
                    currentIndex++;
                    if ( newListOfModsToDownload[currentIndex].IsSingleFile ) {
                        DownloadMod(newListOfModsToDownload[currentIndex].ModURL);
                    } else {
                        DownloadMod(newListOfModsToDownload[currentIndex].ModFiles[0].FileURL);
                    }
                } else {
                    downloadInProgress = false;
                    newListOfModsToDownload = new List<Mod>();
                    pendingParts = null;
                    handledMods = 0;
                    mpParts = 0;
                    currentIndex = 0;
                    ChangeFormControlText(Properties.frmModDownloader.StatusComplete);
                    ChangeLblFileNameText(string.Empty);
                    RefreshModsBindingSource();
                    Invoke((MethodInvoker)ResetFormControlsText);
                    if ( chkFilterCheckForUpdates.Checked ) {
                        FilterModInformation();
                    }
                }
            } catch ( Exception ex ) {
                // Errors are logged and then rethrown to whatever raised the DownloadCompleted
                // event.
                NovaLog.Error($"Error processing the downloaded file: {ex.Message}");
                throw ex;
            }
        }
        #endregion

        #region General
        /// <summary>
        /// Makes the grid re-read every row after Action or version values change in place; false
        /// means the item shape is unchanged. Invoke lets the download handlers call it, and
        /// bindingSource exists by then because only a loaded package has rows to click.
        /// </summary>
        private void RefreshModsBindingSource() {
            try {
                Invoke((MethodInvoker)delegate {
                    // running on the UI thread
                    bindingSource.ResetBindings(false);
                });
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorDataChanged}{ex.Message}");
                MessageBox.Show(ex.Message, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reverse lookup of a localized action text: the resource set of the current UI culture is
        /// scanned for the first entry whose value equals the text, and its key name is returned or
        /// mapped to an AppAction name.
        /// </summary>
        private String GetCurrentLanguageResourceKey(String UIResourcesValue) {
            // The keys are ActionInstall/ActionUpdate, and the download handlers pass the
            // Installing/Updating texts; both forms of each map to the switches' nameof constant.
            // A text with no key gives null instead of throwing.
            String _key = Properties.frmModDownloader.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true).OfType<DictionaryEntry>().FirstOrDefault(a => a.Value.ToString() == UIResourcesValue).Key?.ToString();
            // E.g. the ActionUpdating text finds key ActionUpdating and returns
            // nameof(Constants.AppActionUpdate); if two keys share a text, the first entry found
            // decides.
            if ( _key == nameof(Properties.frmModDownloader.ActionInstall) || _key == nameof(Properties.frmModDownloader.ActionInstalling) )
                return nameof(Constants.AppActionInstall);
            if ( _key == nameof(Properties.frmModDownloader.ActionUpdate) || _key == nameof(Properties.frmModDownloader.ActionUpdating) )
                return nameof(Constants.AppActionUpdate);
            // Other keys come back unchanged, e.g. the Updated text returns the key name
            // ActionUpdated, which no switch case matches.
            return _key;
        }
        /// <summary>
        /// Writes to lblProgressStatusValueModDownloader, which shows Verifying, Unzipping or
        /// Complete during downloads; Invoke allows calls from the download handlers.
        /// </summary>
        private void ChangeFormControlText(String text) {
            Invoke((MethodInvoker)delegate {
                // running on the UI thread
                lblProgressStatusValueModDownloader.Text = text;
            });
        }
        /// <summary>
        /// Writes the mod or part name to lblCheckingForUpdatesValueModDownloader, the same label
        /// the verification worker fills with file names.
        /// </summary>
        private void ChangeLblFileNameText(String text) {
            Invoke((MethodInvoker)delegate {
                // running on the UI thread
                lblCheckingForUpdatesValueModDownloader.Text = text;
            });
        }
        /// <summary>
        /// Writes to lblStatusValueModDownloader, which shows handled over queued mods after each
        /// completion and starts with the tool version text set in the constructor.
        /// </summary>
        private void ChangeLblPartsText(String text) {
            Invoke((MethodInvoker)delegate {
                // running on the UI thread
                lblStatusValueModDownloader.Text = text;
            });
        }
        #endregion

        #endregion
    }
}
