namespace SyteZa
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using BusinessLogic;

    /// <summary>
    /// Is the form that allows users view, download and manage games mods and data.
    /// </summary>
    public partial class frmMainForm : Form
    {
        #region Constructors

        /// <summary>
        /// Initializes the static control lists and the user configuration of the form.
        /// </summary>
        static frmMainForm()
        {
            // These collections are static, so every instance of the form shares them.
            fx = new Dictionary<string, Image>();
            fy = new Dictionary<string, Image>();
            fz = new Dictionary<string, Image>();
            ga = new Dictionary<string, Image>();
            gb = new Dictionary<string, Image>();
            gc = new Dictionary<string, Image>();
            gd = new Dictionary<string, Image>();
            ge = new Dictionary<byte, Image>();
            gf = new Dictionary<string, Image>();
            gg = new Dictionary<string, Image>();
            gh = new Dictionary<string, Image>();
            gi = new Dictionary<string, Image>();
            gj = new Panel[6];
            gk = new Panel[5];
            gl = new Dictionary<string, CheckBox>();
            gm = new Dictionary<string, PictureBox>();
            userData = new UserConfigurationData();
        }

        #endregion Constructors

        #region Events

        #region Form Events

        /// <summary>
        /// Start the form loading actions, these changes does not have later events.
        /// </summary>
        private void InitialiceFormLoad()
        {
            try
            {
                // The splash is closed first. CloseSplashScreen also shows this form, so the
                // first-start question appears over it.
                this.CloseSplashScreen();

                if (Properties.Settings.Default.IsFirstStart == true)
                {
                    if (MessageBox.Show(Properties.frmUpdaterMessages.UpdateSearchAutomaticUpdate, Properties.SharedMessages.TitleUpdate, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        Properties.Settings.Default.IsSearchUpdateEnabled = true;
                    }

                    // The first-start flag is cleared and saved whatever the answer, and before
                    // the update check starts, so the question is asked only once.
                    Properties.Settings.Default.IsFirstStart = false;
                    Properties.Settings.Default.Save();
                }

                // Progress<T> captures the synchronization context of the thread that creates it,
                // so creating it here lets reports from the background task reach the form's
                // thread.
                Progress<int> progress = new Progress<int>(this.ReportBackupProgress);
                // Exceptions thrown inside this task are not caught by the surrounding try block;
                // UpdateCheckFailed shows and logs them.
                Task.Run(() => { this.ViewCheckForApplicationUpdate(progress, false); }).ContinueWith(this.UpdateCheckFailed, TaskContinuationOptions.OnlyOnFaulted);

                this.ViewLoadPanelUserInformation();

                if (userData.UserInformation.IsVTLogVtcMember == true)
                {
                    this.ry();
                }
            }
            catch (Exception ex)
            {
                // Load errors are shown and logged but not rethrown.
                FormMainMethods.ShowMessageBoxAndLogError(a.bq.bsn() + ex.Message);
            }
        }

        /// <summary>
        /// Search for updates if user wants.
        /// </summary>
        /// <param name="progress">Update process.</param>
        /// <param name="isShowUpdateForm">Indicates if show or not the update form.</param>
        private void ViewCheckForApplicationUpdate(IProgress<int> progress, bool isShowUpdateForm = false)
        {
            this.ReportProgress(0, Properties.SharedStatusMessages.StatusUpdateCheck);
            using (frmUpdater updaterData = new frmUpdater(new Version(this.ProductVersion)))
            {
                // Availability is always queried, because the version values and backup flags read
                // from updaterData below are needed even when update search is off.
                Boolean isUpdateAvailable = updaterData.IsNewVersionAvailable();

                // The prompt appears only with automatic search enabled or on an explicit request.
                if ((Properties.Settings.Default.IsSearchUpdateEnabled == true) || (isShowUpdateForm == true))
                {
                    if (isUpdateAvailable == true)
                    {
                        if (this.OnFormThread(() => MessageBox.Show(Properties.frmUpdaterMessages.UpdateAvailable, Properties.SharedMessages.TitleUpdate, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                        {
                            // Exit confirmation is off while the updater dialog is open and turned
                            // back on when it returns.
                            userData.UserConfiguration.IsExitConfirmationEnabled = false;

                            this.OnFormThread(() => updaterData.ShowDialog(this));

                            userData.UserConfiguration.IsExitConfirmationEnabled = true;
                        }
                    }
                    else
                    {
                        // The "no update" notice is shown only on an explicit request, so the
                        // background check at start stays silent.
                        if (isShowUpdateForm == true)
                        {
                            this.OnFormThread(() => MessageBox.Show(Properties.frmUpdaterMessages.UpdateNotAvailable, Properties.SharedMessages.TitleUpdate, MessageBoxButtons.OK, MessageBoxIcon.Information));
                        }
                    }
                }

                this.ReportProgress(0, Properties.SharedStatusMessages.StatusReady);

                // The latest versions are stored whether or not an update was offered.
                userData.UserConfiguration.TmpAtsVersion = updaterData.LatestTmpAtsVersion;
                userData.UserConfiguration.TmpEts2Version = updaterData.LatestTmpEts2Version;

                userData.UserConfiguration.SteamAtsVersion = updaterData.LatestSteamAtsVersion;
                userData.UserConfiguration.SteamEts2Version = updaterData.LatestSteamEts2Version;

                if (updaterData.UploadBackup == true)
                {
                    if (updaterData.DeleteDatabases == true)
                    {
                        // When the server asks for deletion, the uploaded flag is reset if no
                        // upload has yet been recorded for a delete, or if the last recorded
                        // delete is older than the server's DeleteDate. For example, a last delete
                        // on day 1 and a DeleteDate of day 5 force a new backup and upload even
                        // though the earlier one succeeded.
                        if ((Properties.Settings.Default.DataBaseUploadedBeforeDelete == false) || (Properties.Settings.Default.DataBaseLastDelete < updaterData.DeleteDate))
                        {
                            Properties.Settings.Default.DataBaseUploaded = false;
                        }
                    }

                    if (Properties.Settings.Default.DataBaseUploaded == false)
                    {
                        // Without the source directory nothing is backed up, and DataBaseUploaded
                        // keeps its value for the next run.
                        if (Directory.Exists(a.bq.bct()) == true)
                        {
                            userData.UserConfiguration.IsCreatingBackup = true;
                            string backupFolder = a.bq.bsp();

                            if (Directory.Exists(backupFolder) == false)
                            {
                                Directory.CreateDirectory(backupFolder);
                            }

                            this.ReportProgress(0, Properties.SharedStatusMessages.StatusCreatingBackup);

                            using (frmSettings FrmSettings = new frmSettings())
                            {
                                FrmSettings.CreateBackUp(true, progress);
                            }

                            // The source directory is removed only after the backup has been
                            // created, and only when the server asked for deletion.
                            if ((updaterData.DeleteDatabases == true) && (Directory.Exists(a.bq.bct()) == true))
                            {
                                FrmSettingsMethods.DeleteBackUpDirectory(a.bq.bct());
                            }

                            if (userData.UserConfiguration.IsNotifyBackupCreated == true)
                            {
                                // This method runs on a thread-pool thread from
                                // InitialiceFormLoad, so the message box is marshalled to the
                                // form's thread.
                                if (this.InvokeRequired == true)
                                {
                                    this.Invoke((MethodInvoker)delegate { MessageBox.Show(Properties.frmMainMessages.CreatingBackupComplete, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information); });
                                }
                                else
                                {
                                    MessageBox.Show(Properties.frmMainMessages.CreatingBackupComplete, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }

                            // The file list is read after the backup is written. If it is empty,
                            // nothing is uploaded and DataBaseUploaded stays false.
                            string[] filesToUpload = Directory.GetFiles(backupFolder);

                            // When deletion was requested and there are files to upload, the
                            // creating flag stays set through the upload step and is cleared at the
                            // end of it.
                            if ((updaterData.DeleteDatabases == false) || (filesToUpload.Length == 0))
                            {
                                userData.UserConfiguration.IsCreatingBackup = false;
                            }

                            this.ReportProgress(0, Properties.SharedStatusMessages.StatusReady);

                            if (filesToUpload.Length > 0)
                            {
                                userData.UserConfiguration.IsUploadingBackup = true;

                                this.ReportProgress(0, Properties.SharedStatusMessages.StatusUploadingBackup);
                                // If the upload fails, the settings are left unchanged and the
                                // backup folder is kept, so the next run tries again.
                                if (AppFormMethods.WebAppUploadBackUp(progress, filesToUpload) == true)
                                {
                                    Properties.Settings.Default.DataBaseUploaded = true;

                                    if (updaterData.DeleteDatabases == true)
                                    {
                                        Properties.Settings.Default.DataBaseUploadedBeforeDelete = true;
                                        // This local time is what the next run compares against
                                        // DeleteDate, so a repeated request with the same date
                                        // does not trigger another upload.
                                        Properties.Settings.Default.DataBaseLastDelete = DateTime.Now;
                                    }

                                    // The flags are saved before the backup folder is deleted, so
                                    // a failure during deletion cannot make an uploaded backup
                                    // look pending.
                                    Properties.Settings.Default.Save();

                                    FrmSettingsMethods.DeleteBackUpDirectory(backupFolder);

                                    if (userData.UserConfiguration.IsNotifyBackupUploaded == true)
                                    {
                                        if (this.InvokeRequired == true)
                                        {
                                            this.Invoke((MethodInvoker)delegate { MessageBox.Show(this, Properties.frmMainMessages.UploadingBackupComplete, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information); });
                                        }
                                        else
                                        {
                                            MessageBox.Show(this, Properties.frmMainMessages.UploadingBackupComplete, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }

                                // The status is reset only if it still shows the uploading text,
                                // so a status set in the meantime is not overwritten.
                                if (this.lblStatus.Text.Contains(Properties.SharedStatusMessages.StatusUploadingBackup) == true)
                                {
                                    this.ReportProgress(0, Properties.SharedStatusMessages.StatusReady);
                                }

                                userData.UserConfiguration.IsUploadingBackup = false;
                                userData.UserConfiguration.IsCreatingBackup = false;
                            }
                        }
                    }
                }
                else
                {
                    // When the server asks for no upload, both flags are cleared and saved, so the
                    // next upload request always starts a fresh backup.
                    Properties.Settings.Default.DataBaseUploaded = false;
                    Properties.Settings.Default.DataBaseUploadedBeforeDelete = false;
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Shows and logs the error that ended the background update check, and clears the backup
        /// flags it may have left set.
        /// </summary>
        /// <param name="updateCheck">The failed update check.</param>
        private void UpdateCheckFailed(Task updateCheck)
        {
            userData.UserConfiguration.IsCreatingBackup = false;
            userData.UserConfiguration.IsUploadingBackup = false;

            this.Invoke((MethodInvoker)delegate { FormMainMethods.ShowMessageBoxAndLogError(updateCheck.Exception.InnerException.Message); });
        }

        /// <summary>
        /// Start the form loading actions, these changes does not have later events.
        /// </summary>
        private void PreloadForm()
        {
            try
            {
                this.LoadInitialControlsActions();
            }
            catch (Exception ex)
            {
                FormMainMethods.ShowMessageBoxAndLogError(a.bq.bsq() + ex.Message);
            }
        }

        /// <summary>
        /// Open the form that let the user sign in or change the password.
        /// </summary>
        private void AccountSettings()
        {
            try
            {
                using (frmUserAccount frmUserAccount = new frmUserAccount(userData.UserInformation))
                {
                    frmUserAccount.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormMainMethods.ShowMessageBoxAndLogError(ex.Message);
            }
        }

        /// <summary>
        /// Validates the state of the log in user and performs the function to exit or simple nullificate information.
        /// </summary>
        private void UserAccountLogOut()
        {
            try
            {
                // Without a Steam player loaded, nothing happens and no prompt appears.
                if (userData.UserInformation.SteamApiPlayer != null)
                {
                    if (MessageBox.Show(a.bq.bst()
                          + userData.UserInformation.SteamApiPlayer.PersonaName
                          + a.bq.bsu()
                          + userData.UserInformation.SteamId
                          + a.bq.bbc()
                          + Properties.frmMainMessages.TruckersMPLogout, Properties.SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                        == DialogResult.Yes)
                    {
                        // Only the stored Steam id is cleared. The panel is reloaded afterwards.
                        Properties.Settings.Default.SteamId = string.Empty;

                        Properties.Settings.Default.Save();

                        // Only the text before the first '(' is kept, so "Name (123)" becomes
                        // "Name". Text with no '(' is only trimmed.
                        this.lblUserName.Text = this.lblUserName.Text
                                               .Split('(')[0]
                                               .Trim();
                        this.ViewLoadPanelUserInformation();
                    }
                }
            }
            catch (Exception ex)
            {
                FormMainMethods.ShowMessageBoxAndLogError(ex.Message);
            }
        }

        /// <summary>
        /// Opens the form that lets the user change the software settings.
        /// </summary>
        private void SettingsTabItemClick()
        {
            using (frmSettings FrmSettings = new frmSettings())
            {
                if (FrmSettings.ShowDialog() == DialogResult.OK)
                {
                    if (FrmSettings.IsProgramNeedsRestart == true)
                    {
                        userData.UserConfiguration.IsExitConfirmationEnabled = false;
                        // Confirmation is turned off so that closing for the restart is not
                        // stopped by the exit prompt.
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the tool that allows download the mods for the games.
        /// </summary>
        private void DownloaderModsTabItemClick()
        {
            try
            {
                using (frmModDownloader frmModDownloader = new frmModDownloader(userData.UserInformation, userData.UserConfiguration))
                {
                    frmModDownloader.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormMainMethods.ShowMessageBoxAndLogError(ex.Message);
            }
        }

        /// <summary>
        /// Runs the forms that alows manage the profiles data the jobs and distances.
        /// </summary>
        private void ProfilesDataManagerDevToolsClick()
        {
            try
            {
                if (string.IsNullOrEmpty(userData.UserGameSelected.GameCode) == false)
                {
                    if (string.IsNullOrEmpty(userData.UserGameProfilesData.ProfileSelectedPath) == true)
                    {
                        // With no stored profile path, the value selected in the list is used.
                        userData.UserGameProfilesData.ProfileSelectedPath = this.cboProfiles.SelectedValue.ToString();
                    }

                    this.ReportProgress(0);

                    // The routes form opens only when a database path is available.
                    if (string.IsNullOrEmpty(userData.UserGameProfilesData.ProfileDataBasePath) == false)
                    {
                        List<string> _CitiesList = new List<string>();

                        // Itera todos los items de la lista de perfiles
                        for (int i = 0; i < this.cboSaves.Items.Count; i++)
                        {
                            // Each item must be a DataRowView, and only its first column is passed
                            // on.
                            DataRowView _DataRow = (DataRowView)this.cboSaves.Items[i];
                            _CitiesList.Add(_DataRow[0].ToString());
                        }

                        using (frmDistancesRoutesData _FrmDistancesRoutesData = new frmDistancesRoutesData(
                                                                                        userData.UserGameProfilesData.ProfileDataBasePath,
                                                                                        userData.UserGameSelected.GameName,
                                                                                        _CitiesList,
                                                                                        this.cboProfiles.Text,
                                                                                        false))
                        {
                            _FrmDistancesRoutesData.ShowDialog();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Properties.frmDeveloperToolsMessages.GameRequired, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                FormMainMethods.ShowMessageBoxAndLogError(ex.Message);
            }
        }

        /// <summary>
        /// Creates the view of the overlay for when the load process are running.
        /// </summary>
        /// <param name="message">The message with the operation you are doing in the in moment.</param>
        /// <param name="containerPanel">The panel form were is needed to show the overlay.</param>
        private void CreateProcessOverlay(string message, TableLayoutPanel containerPanel)
        {
            try
            {
                // Disable RadioButtons Conditioned.
                rbEts2.Enabled = false;
                rbAts.Enabled = false;

                // Hide Profiles Data Panel
                containerPanel.Visible = false;

                // This is stored before the worker starts, because RunProcessOverlay reads it.
                processOverlayMessage = message;

                // Set Profiles Data Buttons
                if (userData.UserGameProfilesData.HasProfilesInETS2 == true)
                {
                    // Only the buttons for games that have profiles are turned back on.
                    rbEts2.Enabled = true;
                }

                if (userData.UserGameProfilesData.HasProfilesInATS == true)
                {
                    rbAts.Enabled = true;
                }

                // A new worker is created for each overlay. CloseLoadingPanel cancels and disposes
                // it, so the two calls must be made in pairs.
                processOverlayWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
                processOverlayWorker.DoWork += new DoWorkEventHandler(this.RunProcessOverlay);
                processOverlayWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Starts the running panel in a different task.
        /// </summary>
        /// <param name="sender">Sender of the action.</param>
        /// <param name="e">Event raised for the action.</param>
        private void RunProcessOverlay(object sender, DoWorkEventArgs e)
        {
            try
            {
                // TopLevel must be false for a Form to be added as a child control of a panel.
                frmLoadingForm loadingForm = new frmLoadingForm(this.processOverlayMessage)
                {
                    Dock = DockStyle.Fill,
                    TopLevel = false,
                    TopMost = true,
                };

                this.processOverlayPanel = new Panel();
                this.processOverlayPanel.Controls.Add(loadingForm);
                this.processOverlayPanel.Dock = DockStyle.Fill;

                if (this.tlpUserStrip.InvokeRequired == true)
                {
                    // The overlay goes in column 0, row 1 and spans two columns.
                    this.tlpUserStrip.Invoke((MethodInvoker)delegate { this.tlpUserStrip.Controls.Add(this.processOverlayPanel, 0, 1); });
                    this.tlpUserStrip.Invoke((MethodInvoker)delegate { this.tlpUserStrip.SetColumnSpan(this.processOverlayPanel, 2); });
                }
                else
                {
                    this.tlpUserStrip.Controls.Add(this.processOverlayPanel, 0, 1);
                    this.tlpUserStrip.SetColumnSpan(this.processOverlayPanel, 2);
                }

                if (loadingForm.InvokeRequired == true)
                {
                    loadingForm.Invoke((MethodInvoker)delegate { loadingForm.Show(); });
                }
                else
                {
                    loadingForm.Show();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Closes the loaded form of the panels and let the user manage his controls.
        /// </summary>
        /// <param name="containerPanel">The panel form were is contained the process overlay.</param>
        private void CloseLoadingPanel(TableLayoutPanel containerPanel)
        {
            // Layout is suspended so that removing the overlay and showing the panel again are
            // laid out once.
            this.SuspendLayout();
            // This assumes CreateProcessOverlay has already set the overlay panel and the worker.
            if (this.processOverlayPanel.InvokeRequired == true)
            {
                this.processOverlayPanel.Invoke((MethodInvoker)delegate { this.processOverlayPanel.Dispose(); });
            }
            else
            {
                this.processOverlayPanel.Dispose();
            }

            if (containerPanel.InvokeRequired == true)
            {
                containerPanel.Invoke((MethodInvoker)delegate { containerPanel.Visible = true; });
            }
            else
            {
                containerPanel.Visible = true;
            }

            this.processOverlayWorker.CancelAsync();
            this.processOverlayWorker.Dispose();
            this.ResumeLayout();
        }

        /// <summary>
        /// Opens the frm Splasch screen form.
        /// </summary>
        private void OpenSplashScreen()
        {
            try
            {
                // The splash is shown on the form's own thread: Mono's X11 driver is not safe with
                // a second window thread.
                this.RunSplashScreen();
            }
            catch (Exception ex)
            {
                FormMainMethods.ShowMessageBoxAndLogError(a.bq.bsv() + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Hides the main form and runs the frm Splasch screen form.
        /// </summary>
        private void RunSplashScreen()
        {
            try
            {
                // The main form stays hidden until CloseSplashScreen shows it again.
                this.Hide();

                this.splashScreen = new frmSplashScreen();
                this.splashScreen.Show();
                this.splashScreen.Update();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Immediately closes the frm Splasch screen form if exists.
        /// </summary>
        private void CloseSplashScreen()
        {
            try
            {
                this.splashScreen.Close();

                this.splashScreen.Dispose();

                this.Show();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Open in the explorer the path to the current selected game path.
        /// </summary>
        private void OpenGameExecutablePathDevToolsClick()
        {
            if (this.cboSaves.SelectedValue != null)
            {
                if (Directory.Exists(this.cboSaves.SelectedValue.ToString()) == true)
                {
                    // On .NET Framework, Process.Start with a folder path opens it through the
                    // shell, which means Explorer. A missing folder does nothing.
                    Process.Start(this.cboSaves.SelectedValue.ToString());
                }
            }
        }

        /// <summary>
        /// Do a refresh process to the form.
        /// </summary>
        private void RefreshFormClick()
        {
            this.LoadGameData();
            this.ReportProgress(0, Properties.SharedStatusMessages.StatusReady);
            this.LoadProfiles(false);
            this.LoadSaveFiles(false);
        }

        #endregion Form Events

        #endregion Events

        #region Methods

        #region Specific Actions Methods

        /// <summary>
        /// Lets the user choose the home directory of the selected game.
        /// </summary>
        /// <param name="gameName">The name of the selected game.</param>
        /// <returns>Returns the home directory of the game, or null if none was chosen.</returns>
        private string SelectGameHomeDirectory(string gameName)
        {
            try
            {
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    // The browser starts in the user's Documents folder.
                    folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    folderBrowserDialog.Description = a.bq.bsw() + gameName;

                    if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                    {
                        return null;
                    }

                    // The parent of the chosen folder is taken as the home directory. For example,
                    // choosing "D:\Docs\Game" gives "D:\Docs". Choosing a drive root gives null,
                    // which makes Path.Combine throw, and the exception is rethrown after logging.
                    string homeDirectory = Path.GetDirectoryName(folderBrowserDialog.SelectedPath.Trim());

                    if (Directory.Exists(Path.Combine(homeDirectory, gameName + a.bq.bsx())) == true)
                    {
                        return homeDirectory;
                    }

                    if (MessageBox.Show(Properties.frmMainMessages.GameSelectedHomeDirIncorrect, Properties.SharedMessages.TitleWarning, MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                    {
                        // Each retry opens a new dialog through recursion. Cancel at any level
                        // returns null.
                        return this.SelectGameHomeDirectory(gameName);
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
                FormMainMethods.ShowMessageBoxAndLogError(a.bq.bsy() + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Lets the user choose a custom folder that holds the executable of the selected game.
        /// </summary>
        /// <param name="gameName">The name of the selected game.</param>
        /// <returns>Returns the chosen folder, or null if none valid was chosen.</returns>
        private string SelectGameCustomPath(string gameName)
        {
            try
            {
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    folderBrowserDialog.Description = Properties.frmDeveloperToolsMessages.GameSelectedCustomPathDescription + a.bq.bdc() + gameName;

                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Only the one matching game name gets the first executable name. Every
                        // other name gets the second.
                        string executableName = (gameName.Equals(a.bq.bau()) == true) ? a.bq.bsg() : a.bq.bsh();

                        if (File.Exists(Path.Combine(folderBrowserDialog.SelectedPath, executableName)) == true)
                        {
                            MessageBox.Show(Properties.frmDeveloperToolsMessages.GameSelectedCustomPathCorrect + a.bq.bdc() + gameName, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return folderBrowserDialog.SelectedPath;
                        }

                        if (MessageBox.Show(Properties.frmDeveloperToolsMessages.GameSelectedCustomPathInvalid + a.bq.bdc() + gameName, Properties.SharedMessages.TitleWarning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                        {
                            return this.SelectGameCustomPath(gameName);
                        }
                    }

                    // This runs when the dialog is cancelled or a retry is declined, and null is
                    // returned.
                    MessageBox.Show(Properties.frmDeveloperToolsMessages.GameSelectedCustomPathNotSelected, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Two messages are shown before the exception reaches the caller.
                MessageBox.Show(Properties.frmDeveloperToolsMessages.GameSelectedCustomPathError, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                FormMainMethods.ShowMessageBoxAndLogError(a.bq.bsz());
                throw ex;
            }
        }

        /// <summary>
        /// Shows the message that a backup of the databases is being created.
        /// </summary>
        /// <param name="caption">Text of the new message to show when is needed.</param>
        /// <param name="buttons">Shows a different messagebox buttons.</param>
        /// <returns>Returns a DialogResult for external use.</returns>
        private DialogResult ShowCreatingBackupMessage(string caption, MessageBoxButtons buttons)
        {
            // The form is the owner, so the box stays over the main window. The caller chooses the
            // caption and the buttons.
            return MessageBox.Show(this, Properties.frmMainMessages.CreatingBackup, caption, buttons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the message that the backup is being uploaded to the server.
        /// </summary>
        /// <param name="caption">Text of the new message to show when is needed.</param>
        /// <param name="buttons">Shows a different messagebox buttons.</param>
        /// <returns>Returns a DialogResult for external use.</returns>
        private DialogResult UploadingBackupMessage(string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(this, Properties.frmMainMessages.UploadingBackup, caption, buttons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the message that a backup of the databases is being created.
        /// </summary>
        /// <param name="caption">Text of the new message to show when is needed.</param>
        /// <param name="buttons">Shows a different messagebox buttons.</param>
        /// <returns>Returns a DialogResult for external use.</returns>
        private DialogResult CreatingBackupMessage(string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(this, Properties.frmMainMessages.CreatingBackup, caption, buttons, MessageBoxIcon.Warning);
        }

        #endregion Specific Actions Methods

        #endregion Methods
    }
}
