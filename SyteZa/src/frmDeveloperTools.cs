/*
 * Lets the user edit several game and profile configuration values through toggle switches and a
 * traffic slider, and switch the TruckersMP mod between the game install and a separate copy of
 * it. On load the form reads the registered mod install directory and fills the controls from the
 * configuration objects it was given. Only after that does it attach the toggle handlers, so
 * filling the controls records no change. Each toggle writes a byte straight into the game or
 * profile configuration object and sets the unsaved-changes flag that the closing handler checks.
 * Turning the mod on copies the game install behind a progress panel, registers the copy and shows
 * its path; turning it off removes a copy made this way and registers the game install again. When
 * code changes the mod toggle, the handlers are detached first so the copy or delete logic does
 * not run again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using IOExtensions;
using Models;

using static Utils.LogUtils;
using static Utils.DirectoryUtils;
using static Models.ApplicationConfigModel;

namespace SyteZa
{
    /// <summary>
    /// Display some editable settings of game configuration file.
    /// </summary>
    public partial class frmDeveloperTools : Form
    {
        /// <summary>
        /// _hasChanges is set by every edit handler and makes closing ask whether to save.
        /// _modTruckersMp starts true and gates both the mod path checks and the wiring of the mod
        /// toggle handlers; it becomes false only when reading the registered directory throws.
        /// _isTruckersMpBeta is true while the mod runs from a separate copy of the game install.
        /// </summary>
        private bool _hasChanges, _resetValues, _modTruckersMp = true, _isTruckersMpBeta;
        /// <summary>
        /// Target folder for the copy: the install path plus a suffix and the installed game
        /// version. If that drive lacks room, a folder of the same kind under the current working
        /// directory is used instead.
        /// </summary>
        private string _newFolderTruckersMpTmp = string.Empty;
        /// <summary>
        /// Mod install directory read from application configuration by
        /// VerifyGameInstallationUnlocked; empty when none is registered. It is compared with the
        /// game install path to tell a separate copy from the game itself.
        /// </summary>
        private string _oldInstallPath = string.Empty;
        private string _profileFileName = string.Empty;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private TableLayoutPanel coreLayoutPanel;
        /// <summary>
        /// Both are built in ShowCopyProgress and disposed in HideCopyProgress, so they are only
        /// valid while a copy runs.
        /// </summary>
        private TableLayoutPanel _copyProgressLayout;
        private ProgressBar _barProgressCopy;
        private Label lblTittle;
        private GroupBox groupConfig;
        private TableLayoutPanel groupConfigLayout;
        /// <summary>
        /// Range 0 to 9, as set in InitializeComponent; the position is stored as a byte in
        /// G_traffic.
        /// </summary>
        private TrackBar trackBarTraffic;
        private Label lblTraffic;
        private GroupBox groupTools;
        private TableLayoutPanel groupToolsLayout;
        private Label lblProfile;
        private Label lblProfileName;
        private Label lblSteeringWheel;
        private Label lblPhysicalMirrors;
        private Label lblCamWindowLock;
        private Button btnSave;
        private Button btnClose;
        private ToolTip toolInformation;
        private GroupBox groupTruckersMP;
        private TableLayoutPanel tableLayoutPanel8;
        private Label lblGameVersion;
        private Label lblTruckersMpVersion;
        private Label lblGameVersionValue;
        private Label lblTruckersMpVersionValue;
        private Label lblTruckersMpMod;
        private Label lblTruckersMpModPath;
        private Label lblTruckersMpModPathValue;
        private Label lblTruckersMpModUpdateHelp;
        private Label lblTruckersMpModUpdate;
        private Label lblTruckersMpModUpdateValue;
        private Label lblSaveFileFormat;
        private Label lblCargoOnRest;
        private Label lblPageSize;
        private Label lblDeveloperMenu;
        private Label lblConsoleMenu;
        private Label lblSuspensionInAutoReset_Dev;

        /// <summary>
        /// Only stores the configuration objects; the controls are filled in the Load handler.
        /// InitializeComponent does not wire the toggle handlers; AddEventHandler does that at the
        /// end of ConfigureForm.
        /// </summary>
        public frmDeveloperTools(SteamAts steam, GameEditing configFile, ProfileEditing profileFile,
            bool reset = false)
        {
            _steam = steam;
            _profileConfig = profileFile;
            _gameConfig = configFile;
            _resetValues = reset;
            InitializeComponent();
        }

        /// <summary>
        /// Check and load functions for form load events.
        /// </summary>
        private void FormAdvanced_Load(object sender, EventArgs e)
        {
            // Any exception here, including those rethrown by VerifyPathTruckersMp and SetDataTmp,
            // closes the form instead of showing it half filled.
            try
            {
                // Must run first: it sets _oldInstallPath, which VerifyPathTruckersMp compares,
                // and can clear _modTruckersMp, which skips the block below.
                VerifyGameInstallationUnlocked();

                if (_modTruckersMp)
                {
                    VerifyPathTruckersMp();
                    // Runs after VerifyPathTruckersMp, so _isTruckersMpBeta is already set when
                    // deciding whether the toggle is enabled.
                    SetTruckersMpToggleState();
                }

                SetGameOptions();
                SetProfileOptions();
                SetTruckersMpOptions();

                lblTittle.Text = _gameConfig.GameName;
                lblProfileName.Text = _profileConfig.ProfileName;

                toolInformation.SetToolTip(chkSteeringWheel, Properties.frmDeveloperToolsMessages.SteeringWheelHelp);
                toolInformation.SetToolTip(lblSteeringWheel, Properties.frmDeveloperToolsMessages.SteeringWheelHelp);
                toolInformation.SetToolTip(chkCamWindowLock, Properties.frmDeveloperToolsMessages.WindowCamLockHelp);
                toolInformation.SetToolTip(lblCamWindowLock, Properties.frmDeveloperToolsMessages.WindowCamLockHelp);

                CheckTruckersMpVersions();
                // Last, because it sets Checked on the toggles before attaching their handlers.
                // Attaching them earlier would mark the loaded values as changes and could start a
                // copy through the mod toggle.
                ConfigureForm();
            }
            catch
            {
                // Closing from inside Load ends the form before it is shown.
                Close();
            }
        }

        /// <summary>
        /// Saved track bar traffic value and change status.
        /// </summary>
        private void TrkTrafficScroll(object sender, EventArgs e)
        {
            // Convert.ToByte cannot overflow here because the slider is limited to 0–9; for
            // example, position 4 stores 4 and shows "4" as the tooltip.
            _gameConfig.GameConfigFile.G_traffic = Convert.ToByte(trackBarTraffic.Value);
            toolInformation.SetToolTip(trackBarTraffic, trackBarTraffic.Value.ToString());
            _hasChanges = true;
        }

        /// <summary>
        /// Loads a message for unsaved changes.
        /// </summary>
        private void FormAdvanced_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only edits made after load set the flag, since ConfigureForm fills the controls
            // before the handlers are attached.
            if (_hasChanges)
            {
                var result = MessageBox.Show(Properties.frmDeveloperToolsMessages.ChangesNotSaved,
                    Properties.SharedMessages.TitleWarning,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation);

                // Yes saves and lets the close go on, No closes without saving, and Cancel keeps
                // the form open.
                if (result == DialogResult.Yes)
                {
                    // Called directly with a null sender and null arguments.
                    BtnSave_Click(null, null);
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancelling the close keeps the form open and brings it back to the front
                    // after the message box.
                    e.Cancel = true;
                    Activate();
                }
            }
        }

        /// <summary>
        /// Close button.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Changed toggle value and change status.
        /// </summary>
        private void TglValues_CheckedChanged(object sender, EventArgs e)
        {
            // Dispatch is by control Name, which InitializeComponent sets to the same text as each
            // field name, so nameof matches. A control whose Name differs would fall through the
            // switch without any effect.
            var controlName = ((Control)sender).Name;

            switch (controlName)
            {
                case nameof(chkDeveloperMenu):
                    if (chkDeveloperMenu.Checked)
                    {
                        _gameConfig.GameConfigFile.G_developer = Convert.ToByte(1);
                    }
                    else
                    {
                        _gameConfig.GameConfigFile.G_developer = Convert.ToByte(0);
                    }
                    _hasChanges = true;

                    break;
                case nameof(chkConsoleMenu):
                    if (chkConsoleMenu.Checked)
                    {
                        _gameConfig.GameConfigFile.G_console = Convert.ToByte(1);
                    }
                    else
                    {
                        _gameConfig.GameConfigFile.G_console = Convert.ToByte(0);
                    }
                    _hasChanges = true;

                    break;
                case nameof(chkSuspensionInAutoReset_Dev):
                    if (chkSuspensionInAutoReset_Dev.Checked)
                    {
                        _gameConfig.GameConfigFile.G_suspension_auto_reset = Convert.ToByte(1);
                    }
                    else
                    {
                        _gameConfig.GameConfigFile.G_suspension_auto_reset = Convert.ToByte(0);
                    }
                    _hasChanges = true;

                    break;
                case nameof(chkPageSize):
                    if (chkPageSize.Checked)
                    {
                        // Page size stores 20 when on and 10 when off, not 1 and 0. ConfigureForm
                        // treats only 20 as on, so any other stored value shows as off.
                        _gameConfig.GameConfigFile.R_buffer_page_size = Convert.ToByte(20);
                    }
                    else
                    {
                        _gameConfig.GameConfigFile.R_buffer_page_size = Convert.ToByte(10);
                    }
                    _hasChanges = true;

                    break;
                case nameof(chkSteeringWheel):
                    if (chkSteeringWheel.Checked)
                    {
                        // Steering wheel and camera lock go to the profile's local configuration,
                        // mirrors and the cargo rule go to the profile configuration, and the rest
                        // go to the game configuration.
                        _profileConfig.ProfileConfigLocalFile.R_steering_wheel = Convert.ToByte(1);
                    }
                    else
                    {
                        _profileConfig.ProfileConfigLocalFile.R_steering_wheel = Convert.ToByte(0);
                    }
                    _hasChanges = true;

                    break;
                case nameof(chkCamWindowLock):
                    if (chkCamWindowLock.Checked)
                    {
                        _profileConfig.ProfileConfigLocalFile.G_cam_window_lock = Convert.ToByte(1);
                    }
                    else
                    {
                        _profileConfig.ProfileConfigLocalFile.G_cam_window_lock = Convert.ToByte(0);
                    }
                    _hasChanges = true;

                    break;
                case nameof(chkPhysicalMirrors):
                    if (chkPhysicalMirrors.Checked)
                    {
                        _profileConfig.ProfileConfigFile.G_phys_mirrors = Convert.ToByte(1);
                    }
                    else
                    {
                        _profileConfig.ProfileConfigFile.G_phys_mirrors = Convert.ToByte(0);
                    }
                    _hasChanges = true;

                    break;
                case nameof(chkCargoOnRest):
                    if (chkCargoOnRest.Checked)
                    {
                        _profileConfig.ProfileConfigFile.G_cargo_load_require_park_brake = Convert.ToByte(1);
                    }
                    else
                    {
                        _profileConfig.ProfileConfigFile.G_cargo_load_require_park_brake = Convert.ToByte(0);
                    }
                    _hasChanges = true;

                    break;
                case nameof(chkSaveFileFormat):
                    if (chkSaveFileFormat.Checked)
                    {
                        // Save format stores 2 when on and 0 when off; SaveFile checks for exactly
                        // 2.
                        _gameConfig.GameConfigFile.G_save_format = Convert.ToByte(2);
                    }
                    else
                    {
                        _gameConfig.GameConfigFile.G_save_format = Convert.ToByte(0);
                    }
                    _hasChanges = true;

                    break;
            }
        }

        /// <summary>
        /// Checked toggle for enable or disable TruckersMP mod.
        /// </summary>
        private async void ChkModTmpCheckedChanged(object sender, EventArgs e)
        {
            // AutoCheck is false on this toggle, so Checked changes only when code sets it; this
            // handler reacts to that change in both directions.
            if (chkTruckersMp.Checked)
            {
                _newFolderTruckersMpTmp = $"{_gameConfig.GameInstallPath}{Properties.frmDeveloperToolsMessages.forTempFolderFinal}{_steam.SteamInstalledGameVersion}";
                // May replace _newFolderTruckersMpTmp with a fallback under the working directory
                // before returning true.
                if (ValidateFreeSpace())
                {
                    // Detaches all toggle handlers and removes the close box for the length of the
                    // copy; HideCopyProgress reverses both whether or not the copy threw.
                    ShowCopyProgress();
                    try
                    {
                        await CopyGameInstallAsync();
                    }
                    catch (Exception ex)
                    {
                        // A copy that throws fails like one that reports failure: the toggle goes
                        // back off (its handlers are still detached) and the error is shown.
                        chkTruckersMp.Checked = false;
                        LogWarning($"{Properties.frmDeveloperToolsMessages.TruckersMPGetNameException}{ex.Message}");
                        MessageBox.Show(Properties.frmDeveloperToolsMessages.TruckersMPCompatibilityError,
                            Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    HideCopyProgress();
                }
                else
                {
                    MessageBox.Show(Properties.frmDeveloperToolsMessages.StorageFull,
                        Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The handlers come off around the reset so that setting Checked back to false
                    // does not re-enter this method through the off branch, which would register
                    // the game install again.
                    RemoveEventHandler();

                    chkTruckersMp.Checked = false;

                    AddEventHandler();
                }
            }
            else
            {
                // Compares the mod version for this game with the installed Steam version. A
                // mismatch leads to a confirmation prompt before switching back to the game
                // install.
                bool buildVersionIsSteam = true;
                // Any game name other than the American Truck Simulator one is treated as ETS2.
                if (_gameConfig.GameName.Equals(Properties.frmConfigurationMessages.AmericanTruckSimulator))
                {
                    if (!_steam.TmpAtsVersion.Equals(_steam.SteamInstalledGameVersion))
                    {
                        buildVersionIsSteam = false;
                    }
                }
                else
                {
                    if (!_steam.TmpEts2Version.Equals(_steam.SteamInstalledGameVersion))
                    {
                        buildVersionIsSteam = false;
                    }
                }

                // The prompt appears only on a mismatch. Answering No puts the toggle back on with
                // the handlers detached, so no copy starts.
                if (!buildVersionIsSteam && MessageBox.Show(Properties.frmDeveloperToolsMessages.TruckersMPIncompatibleWarning,
                    Properties.SharedMessages.TitleWarning, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    RemoveEventHandler();

                    chkTruckersMp.Checked = true;

                    AddEventHandler();
                }
                else
                {
                    // The separate copy is deleted before the game install path is registered
                    // again, so the registered directory and the files on disk agree. Only a copy
                    // made here is deleted, never the game install itself.
                    if (!_oldInstallPath.Equals(_gameConfig.GameInstallPath) && _oldInstallPath.Contains(Properties.frmDeveloperToolsMessages.forTempFolderFinal))
                        DeleteDirectory(_oldInstallPath);

                    // Registers the game install as the mod directory. If registration fails
                    // nothing is deleted, since this path equals the game install path.
                    VerifyCompatibilityTmp(_gameConfig.GameInstallPath);
                    // Reads the registration again so _oldInstallPath reflects what is now
                    // registered.
                    VerifyGameInstallationUnlocked();

                    _isTruckersMpBeta = false;
                    lblTruckersMpModPath.Visible = false;
                    lblTruckersMpModPathValue.Visible = false;
                }
            }
        }

        /// <summary>
        /// Enable the TruckersMP toggle when the mod version differs from the installed game or a separate copy is used.
        /// </summary>
        private void SetTruckersMpToggleState()
        {
            // Uses the per-game Steam version fields rather than SteamInstalledGameVersion, which
            // the other checks use. The toggle stays disabled when the mod version equals the
            // Steam version and no separate copy is in use.
            bool enableToggle = false;
            if (_gameConfig.GameName.Equals(Properties.frmConfigurationMessages.AmericanTruckSimulator))
            {
                if (!_steam.TmpAtsVersion.Equals(_steam.SteamAtsVersion) || _isTruckersMpBeta)
                {
                    enableToggle = true;
                }
            }
            else if (!_steam.TmpEts2Version.Equals(_steam.SteamEts2Version) || _isTruckersMpBeta)
            {
                enableToggle = true;
            }

            chkTruckersMp.Enabled = enableToggle;
            lblTruckersMpMod.Enabled = enableToggle;
        }

        /// <summary>
        /// Check whether a separate TruckersMP install is in use.
        /// </summary>
        private void VerifyPathTruckersMp()
        {
            try
            {
                // A registered install path that differs from the game's own path marks the mod as
                // running from a separate copy; no registered path marks none.
                if (!string.IsNullOrEmpty(_oldInstallPath) && !_gameConfig.GameInstallPath.Equals(_oldInstallPath))
                {
                    _isTruckersMpBeta = true;
                    lblTruckersMpModPath.Visible = true;
                    lblTruckersMpModPathValue.Text = SetDataTmp();
                    lblTruckersMpModPathValue.Visible = true;
                }
                else if (string.IsNullOrEmpty(_steam.TmpAtsVersion) && string.IsNullOrEmpty(_steam.TmpEts2Version))
                {
                    // Reached only when no separate copy is registered and neither mod version is
                    // known; the whole mod group is then disabled.
                    MessageBox.Show(Properties.frmDeveloperToolsMessages.TruckersMPVersionsUnknown,
                        Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    groupTruckersMP.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown so the Load handler closes the form.
                LogWarning($"{Properties.frmDeveloperToolsMessages.TruckersMPGetNameException}{ex.Message}");
                throw ex;
            }
        }

        /// <summary>
        /// Display game and TruckersMP versions.
        /// </summary>
        private void CheckTruckersMpVersions()
        {
            UpdateEventSuspend();
            lblGameVersionValue.Text = _steam.SteamInstalledGameVersion;
            // Shows the mod version for the selected game, the ATS one when the name matches and
            // the ETS2 one otherwise, beside the installed game version.
            lblTruckersMpVersionValue.Text = _gameConfig.GameName.Equals(Properties.frmConfigurationMessages.AmericanTruckSimulator)
                ? _steam.TmpAtsVersion
                : _steam.TmpEts2Version;
        }

        /// <summary>
        /// Save game configuration file.
        /// </summary>
        public void SaveFile()
        {
            // Public entry point that calls SetGameOptions first, then inspects G_save_format.
            SetGameOptions();
            // Any value other than 2 prompts the user. Yes opens this form modally, unless it is
            // already visible, so the format toggle can be turned on.
            if (_gameConfig.GameConfigFile.G_save_format != 2)
            {
                if (MessageBox.Show(Properties.frmDeveloperToolsMessages.SaveFileFormatWrong,
                        $"{_gameConfig.GameName}{Properties.frmConfigurationMessages.SiiSiiNuxName}" +
                        $"{Properties.SharedMessages.TitleWarning}",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (!Visible) ShowDialog();
                }
            }
            else if (_gameConfig.GameConfigFile.G_save_format == 2)
            {
                // Format 2 only produces an information message.
                MessageBox.Show(Properties.frmDeveloperToolsMessages.SaveFileFormatChanged,
                    Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Check if game installation was recently updated to an unlocked version.
        /// </summary>
        private void VerifyGameInstallationUnlocked()
        {
            try
            {
                // An empty result leaves _modTruckersMp as it was; only an exception clears it.
                _oldInstallPath = new ApplicationConfigModel().GetNameMpInstallDirectory(_gameConfig.GameName);

                if (!string.IsNullOrEmpty(_oldInstallPath))
                {
                    _modTruckersMp = true;
                }
            }
            catch (Exception ex)
            {
                // Once cleared, later AddEventHandler calls skip the mod toggle, and the Load
                // handler skips the mod path checks.
                _modTruckersMp = false;
                LogWarning($"{Properties.frmDeveloperToolsMessages.TruckersMPGetNameException}{ex.Message}");
                MessageBox.Show(Properties.frmDeveloperToolsMessages.GameSelectedTruckersMPDisabled,
                   Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Register the given path as TruckersMP install directory.
        /// </summary>
        private void VerifyCompatibilityTmp(string pathTmp)
        {
            try
            {
                // When registration fails, the given folder is deleted recursively, including
                // everything in it, unless it is the game install itself.
                if (new ApplicationConfigModel().CreateMpInstallDirectory(_gameConfig.GameName, pathTmp))
                {
                    MessageBox.Show(Properties.frmDeveloperToolsMessages.TruckersMPCompatibilityEnabled,
                        Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Properties.frmDeveloperToolsMessages.TruckersMPCompatibilityError,
                        Properties.SharedMessages.TitleError, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    if (!pathTmp.Equals(_gameConfig.GameInstallPath) && Directory.Exists(pathTmp)) Directory.Delete(pathTmp, true);
                }
            }
            catch (Exception ex)
            {
                // Rethrown to the caller; registration errors are not handled here.
                throw ex;
            }
        }

        /// <summary>
        /// Check if storage is available for installing a vanilla version.
        /// </summary>
        private bool ValidateFreeSpace(string importPath = null)
        {
            // GetPathRoot yields a root such as "C:\", the same form as DriveInfo.Name, so a local
            // drive compares as equal.
            string outputDriveRoot = Path.GetPathRoot(_newFolderTruckersMpTmp);
            // Stays 0 when no drive matches the root, which makes the space check fail.
            long currentAvailableSpace = 0;
            long sizeTotalDirectory = new DirectoryInfo(_gameConfig.GameInstallPath).GetDirectorySize();

            foreach (var drive in DriveInfo.GetDrives())
            {
                if (drive.Name.Equals(outputDriveRoot))
                {
                    currentAvailableSpace = drive.AvailableFreeSpace;
                    break;
                }
            }

            // More than one and a half times the install size must be free; for example, a 20 GB
            // install needs over 30 GB.
            if (currentAvailableSpace > (sizeTotalDirectory * 1.5))
            {
                return true;
            }
            else
            {
                // Fallback under the current working directory, named from the initial suffix, the
                // install folder name, the final suffix and the installed version.
                string fallbackFolder = Path.Combine(Directory.GetCurrentDirectory(),
                    $"{Properties.frmDeveloperToolsMessages.forTempFolderInitial}" +
                    $"{Path.GetFileName(_gameConfig.GameInstallPath)}" +
                    $"{Properties.frmDeveloperToolsMessages.forTempFolderFinal}{_steam.SteamInstalledGameVersion}");

                // Stops the recursion: the fallback is tried once, so at most two locations are
                // checked.
                if (fallbackFolder.Equals(_newFolderTruckersMpTmp))
                {
                    return false;
                }

                _newFolderTruckersMpTmp = fallbackFolder;

                // Recurses with the fallback as the new target.
                return ValidateFreeSpace();
            }
        }

        /// <summary>
        /// Get data for TruckersMP install.
        /// </summary>
        private string SetDataTmp()
        {
            try
            {
                // The two-argument overload takes the registered path; its result becomes the text
                // of the copy's path label.
                return new ApplicationConfigModel().GetNameMpInstallDirectory(_gameConfig.GameName, _oldInstallPath);
            }
            catch (Exception ex)
            {
                LogWarning($"{Properties.frmDeveloperToolsMessages.TruckersMPGetNameException}{ex.Message}");
                MessageBox.Show(
                    Properties.frmDeveloperToolsMessages.GameSelectedTruckersMPInstallIncorrect,
                    Properties.SharedMessages.TitleError, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Rethrown after the message so the Load or copy flow that called it aborts.
                throw ex;
            }
        }

        /// <summary>
        /// Executes the installation of vanilla version.
        /// </summary>
        private async Task CopyGameInstallAsync()
        {
            // Progress reports go to DisplayTransferProgress while the copy is awaited. Because
            // the copy starts from a UI event, the code after the await resumes on the UI thread.
            var result = await FileTransferManager.CopyWithProgressAsync(_gameConfig.GameInstallPath, _newFolderTruckersMpTmp,
                                DisplayTransferProgress, false, true);
            // Only a successful copy is registered. For any other result nothing is registered and
            // the else branch below takes the toggle back off.
            if (result == TransferResult.Success)
            {
                // Registers the copy; if that fails, VerifyCompatibilityTmp deletes the copied
                // folder.
                VerifyCompatibilityTmp(_newFolderTruckersMpTmp);

                // Reads the registration again so _oldInstallPath holds whatever was actually
                // registered.
                VerifyGameInstallationUnlocked();

                // If the registration does not match the new folder, the toggle goes back off. The
                // handlers are still detached, so this does not run the off branch.
                if (!_newFolderTruckersMpTmp.Equals(_oldInstallPath)) { chkTruckersMp.Checked = false; return; }
                _isTruckersMpBeta = true;

                lblTruckersMpModPath.Visible = true;
                lblTruckersMpModPathValue.Text = SetDataTmp();
                lblTruckersMpModPathValue.Visible = true;
            }
            else
            {
                // A failed copy is removed and the toggle goes back off (the handlers are detached
                // by ShowCopyProgress), so switching back cannot delete the game install.
                chkTruckersMp.Checked = false;
                if (Directory.Exists(_newFolderTruckersMpTmp)) DeleteDirectory(_newFolderTruckersMpTmp);
                MessageBox.Show(Properties.frmDeveloperToolsMessages.TruckersMPCompatibilityError,
                    Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Show the loading panel and progress bar for copy operation.
        /// </summary>
        private void ShowCopyProgress()
        {
            // Detached first so nothing that changes Checked during the copy re-enters the toggle
            // handlers.
            RemoveEventHandler();
            coreLayoutPanel.Visible = false;
            // Without the close box, the user cannot close the form from its title bar in the
            // middle of a copy.
            ControlBox = false;

            // Created on every call, and HideCopyProgress disposes it, so the two calls must
            // alternate.
            _copyProgressLayout = new TableLayoutPanel();

            _copyProgressLayout.ColumnCount = 1;
            _copyProgressLayout.RowCount = 2;
            // The top 90% row hosts the loading form and the bottom 10% row holds the progress
            // bar.
            _copyProgressLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 90F));
            _copyProgressLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            _copyProgressLayout.Dock = DockStyle.Fill;

            Panel loadingPanel = new Panel();

            // TopLevel false lets a Form be placed inside a panel as a child control.
            frmLoadingForm loadForm = new frmLoadingForm(Properties.frmDeveloperToolsMessages.TruckersMPConfiguring)
            {
                Dock = DockStyle.Fill,
                TopLevel = false,
                TopMost = true
            };

            loadingPanel.Controls.Add(loadForm);
            loadingPanel.Dock = DockStyle.Fill;

            _copyProgressLayout.Controls.Add(loadingPanel, 0, 0);

            _barProgressCopy = new ProgressBar { Dock = DockStyle.Fill };
            _copyProgressLayout.Controls.Add(_barProgressCopy, 0, 1);

            Controls.Add(_copyProgressLayout);
            // Shown after it is added, because a non-top-level form stays hidden until Show is
            // called.
            loadForm.Show();
        }

        /// <summary>
        /// Remove the loading panel and restore the form controls.
        /// </summary>
        private void HideCopyProgress()
        {
            // Disposing the layout also removes it from the form's Controls and disposes its child
            // controls.
            _copyProgressLayout.Dispose();
            _barProgressCopy.Dispose();
            coreLayoutPanel.Visible = true;
            ControlBox = true;
            // Reattaches the handlers detached in ShowCopyProgress; keeping the calls paired keeps
            // each handler subscribed once.
            AddEventHandler();
        }

        /// <summary>
        /// Executes the refresh of progress data for copy operation.
        /// </summary>
        private void DisplayTransferProgress(TransferProgress prog)
        {
            // Progress may be reported from a worker thread. Invoke runs the update on the bar's
            // UI thread and waits for it to finish.
            if (_barProgressCopy.InvokeRequired)
            {
                _barProgressCopy.Invoke(new Action(() =>
                {
                    // The percentage is expected within the bar's default range of 0 to 100.
                    _barProgressCopy.Value = Convert.ToInt32(prog.Percentage);
                }));
            }
            else
            {
                _barProgressCopy.Value = Convert.ToInt32(prog.Percentage);
            }
        }

        /// <summary>
        /// Configure and display data of form.
        /// </summary>
        private void ConfigureForm()
        {
            // Only turns toggles on; those left unset keep their designer state. The handlers are
            // not attached yet, so these assignments record no change.
            if (_gameConfig.GameConfigFile.G_developer == 1)
            {
                chkDeveloperMenu.Checked = true;
            }

            if (_gameConfig.GameConfigFile.G_console == 1)
            {
                chkConsoleMenu.Checked = true;
            }

            if (_gameConfig.GameConfigFile.G_suspension_auto_reset == 1)
            {
                chkSuspensionInAutoReset_Dev.Checked = true;
            }

            if (_gameConfig.GameConfigFile.R_buffer_page_size == 20)
            {
                chkPageSize.Checked = true;
            }

            if (_profileConfig.ProfileConfigLocalFile.R_steering_wheel == 1)
            {
                chkSteeringWheel.Checked = true;
            }

            if (_profileConfig.ProfileConfigLocalFile.G_cam_window_lock == 1)
            {
                chkCamWindowLock.Checked = true;
            }

            if (_profileConfig.ProfileConfigFile.G_phys_mirrors == 1)
            {
                chkPhysicalMirrors.Checked = true;
            }

            if (_profileConfig.ProfileConfigFile.G_cargo_load_require_park_brake == 1)
            {
                chkCargoOnRest.Checked = true;
            }

            // The mod toggle shows as on only when mod handling is enabled and a separate copy is
            // in use.
            if (_modTruckersMp && _isTruckersMpBeta)
            {
                chkTruckersMp.Checked = true;
            }

            if (_gameConfig.GameConfigFile.G_save_format == 2)
            {
                chkSaveFileFormat.Checked = true;
            }

            // A stored traffic value above 9 exceeds the slider's Maximum and throws, which the
            // Load handler turns into closing the form.
            trackBarTraffic.Value = Convert.ToInt32(_gameConfig.GameConfigFile.G_traffic);
            toolInformation.SetToolTip(trackBarTraffic, trackBarTraffic.Value.ToString());

            // Attached last, once all values are in place.
            AddEventHandler();
        }

        /// <summary>
        /// Add toggle switch event handler.
        /// </summary>
        private void AddEventHandler()
        {
            // Every call adds another subscription, so calls must pair with RemoveEventHandler;
            // two Adds in a row would run each handler twice per change.
            chkDeveloperMenu.CheckedChanged += new EventHandler(TglValues_CheckedChanged);

            chkConsoleMenu.CheckedChanged += new EventHandler(TglValues_CheckedChanged);

            chkSteeringWheel.CheckedChanged += new EventHandler(TglValues_CheckedChanged);

            chkCamWindowLock.CheckedChanged += new EventHandler(TglValues_CheckedChanged);

            chkPhysicalMirrors.CheckedChanged += new EventHandler(TglValues_CheckedChanged);

            chkCargoOnRest.CheckedChanged += new EventHandler(TglValues_CheckedChanged);

            chkSaveFileFormat.CheckedChanged += new EventHandler(TglValues_CheckedChanged);

            chkSuspensionInAutoReset_Dev.CheckedChanged += new EventHandler(TglValues_CheckedChanged);

            chkPageSize.CheckedChanged += new EventHandler(TglValues_CheckedChanged);

            // The mod toggle handlers are wired only while mod handling is on; otherwise changing
            // the toggle triggers nothing here.
            if (_modTruckersMp)
            {
                chkTruckersMp.Click += new EventHandler(ChkModTmpClick);

                chkTruckersMp.CheckedChanged += new EventHandler(ChkModTmpCheckedChanged);
            }
        }

        /// <summary>
        /// Remove toggle switch event handler.
        /// </summary>
        private void RemoveEventHandler()
        {
            // A new delegate for the same method and instance compares equal, so -= removes the
            // one added earlier; removing one that is not subscribed does nothing.
            chkDeveloperMenu.CheckedChanged -= new EventHandler(TglValues_CheckedChanged);

            chkConsoleMenu.CheckedChanged -= new EventHandler(TglValues_CheckedChanged);

            chkSteeringWheel.CheckedChanged -= new EventHandler(TglValues_CheckedChanged);

            chkCamWindowLock.CheckedChanged -= new EventHandler(TglValues_CheckedChanged);

            chkPhysicalMirrors.CheckedChanged -= new EventHandler(TglValues_CheckedChanged);

            chkCargoOnRest.CheckedChanged -= new EventHandler(TglValues_CheckedChanged);

            chkSaveFileFormat.CheckedChanged -= new EventHandler(TglValues_CheckedChanged);

            chkSuspensionInAutoReset_Dev.CheckedChanged -= new EventHandler(TglValues_CheckedChanged);

            chkPageSize.CheckedChanged -= new EventHandler(TglValues_CheckedChanged);

            if (_modTruckersMp)
            {
                chkTruckersMp.Click -= new EventHandler(ChkModTmpClick);

                chkTruckersMp.CheckedChanged -= new EventHandler(ChkModTmpCheckedChanged);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip that InitializeComponent creates with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeveloperTools));
            this.coreLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblTittle = new System.Windows.Forms.Label();
            this.groupConfig = new System.Windows.Forms.GroupBox();
            this.groupConfigLayout = new System.Windows.Forms.TableLayoutPanel();
            this.chkDeveloperMenu = new ToggleSwitch();
            this.chkConsoleMenu = new ToggleSwitch();
            this.lblDeveloperMenu = new System.Windows.Forms.Label();
            this.lblConsoleMenu = new System.Windows.Forms.Label();
            this.trackBarTraffic = new System.Windows.Forms.TrackBar();
            this.lblTraffic = new System.Windows.Forms.Label();
            this.chkSaveFileFormat = new ToggleSwitch();
            this.lblSaveFileFormat = new System.Windows.Forms.Label();
            this.groupTools = new System.Windows.Forms.GroupBox();
            this.groupToolsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblProfile = new System.Windows.Forms.Label();
            this.lblProfileName = new System.Windows.Forms.Label();
            this.chkSteeringWheel = new ToggleSwitch();
            this.lblSteeringWheel = new System.Windows.Forms.Label();
            this.chkCamWindowLock = new ToggleSwitch();
            this.lblCamWindowLock = new System.Windows.Forms.Label();
            this.chkPhysicalMirrors = new ToggleSwitch();
            this.lblPhysicalMirrors = new System.Windows.Forms.Label();
            this.chkCargoOnRest = new ToggleSwitch();
            this.lblCargoOnRest = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupTruckersMP = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTruckersMpVersion = new System.Windows.Forms.Label();
            this.lblGameVersion = new System.Windows.Forms.Label();
            this.lblTruckersMpVersionValue = new System.Windows.Forms.Label();
            this.lblGameVersionValue = new System.Windows.Forms.Label();
            this.chkTruckersMp = new ToggleSwitch();
            this.lblTruckersMpMod = new System.Windows.Forms.Label();
            this.lblTruckersMpModPath = new System.Windows.Forms.Label();
            this.lblTruckersMpModPathValue = new System.Windows.Forms.Label();
            this.lblTruckersMpModUpdate = new System.Windows.Forms.Label();
            this.chkTruckersMpModUpdate = new ToggleSwitch();
            this.lblTruckersMpModUpdateValue = new System.Windows.Forms.Label();
            this.lblTruckersMpModUpdateHelp = new System.Windows.Forms.Label();
            this.toolInformation = new System.Windows.Forms.ToolTip(this.components);
            this.chkSuspensionInAutoReset_Dev = new ToggleSwitch();
            this.lblSuspensionInAutoReset_Dev = new System.Windows.Forms.Label();
            this.chkPageSize = new ToggleSwitch();
            this.lblPageSize = new System.Windows.Forms.Label();
            this.coreLayoutPanel.SuspendLayout();
            this.groupConfig.SuspendLayout();
            this.groupConfigLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTraffic)).BeginInit();
            this.groupTools.SuspendLayout();
            this.groupToolsLayout.SuspendLayout();
            this.groupTruckersMP.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // coreLayoutPanel
            // 
            resources.ApplyResources(this.coreLayoutPanel, "coreLayoutPanel");
            this.coreLayoutPanel.Controls.Add(this.lblTittle, 0, 0);
            this.coreLayoutPanel.Controls.Add(this.groupConfig, 0, 1);
            this.coreLayoutPanel.Controls.Add(this.groupTools, 1, 1);
            this.coreLayoutPanel.Controls.Add(this.btnSave, 0, 3);
            this.coreLayoutPanel.Controls.Add(this.btnClose, 1, 3);
            this.coreLayoutPanel.Controls.Add(this.groupTruckersMP, 0, 2);
            this.coreLayoutPanel.Name = "coreLayoutPanel";
            // 
            // lblTittle
            // 
            resources.ApplyResources(this.lblTittle, "lblTittle");
            this.coreLayoutPanel.SetColumnSpan(this.lblTittle, 2);
            this.lblTittle.Name = "lblTittle";
            // 
            // groupConfig
            // 
            this.groupConfig.Controls.Add(this.groupConfigLayout);
            resources.ApplyResources(this.groupConfig, "groupConfig");
            this.groupConfig.Name = "groupConfig";
            this.groupConfig.TabStop = false;
            // 
            // groupConfigLayout
            // 
            resources.ApplyResources(this.groupConfigLayout, "groupConfigLayout");
            this.groupConfigLayout.Controls.Add(this.chkDeveloperMenu, 0, 0);
            this.groupConfigLayout.Controls.Add(this.chkConsoleMenu, 0, 1);
            this.groupConfigLayout.Controls.Add(this.lblDeveloperMenu, 1, 0);
            this.groupConfigLayout.Controls.Add(this.lblConsoleMenu, 1, 1);
            this.groupConfigLayout.Controls.Add(this.trackBarTraffic, 0, 5);
            this.groupConfigLayout.Controls.Add(this.lblTraffic, 2, 5);
            this.groupConfigLayout.Controls.Add(this.chkSaveFileFormat, 0, 2);
            this.groupConfigLayout.Controls.Add(this.lblSaveFileFormat, 1, 2);
            this.groupConfigLayout.Controls.Add(this.chkSuspensionInAutoReset_Dev, 0, 3);
            this.groupConfigLayout.Controls.Add(this.lblSuspensionInAutoReset_Dev, 1, 3);
            this.groupConfigLayout.Controls.Add(this.chkPageSize, 0, 4);
            this.groupConfigLayout.Controls.Add(this.lblPageSize, 1, 4);
            this.groupConfigLayout.Name = "groupConfigLayout";
            // 
            // chkDeveloperMenu
            // 
            resources.ApplyResources(this.chkDeveloperMenu, "chkDeveloperMenu");
            this.chkDeveloperMenu.Name = "chkDeveloperMenu";
            this.chkDeveloperMenu.UseVisualStyleBackColor = true;
            // 
            // chkConsoleMenu
            // 
            resources.ApplyResources(this.chkConsoleMenu, "chkConsoleMenu");
            this.chkConsoleMenu.Name = "chkConsoleMenu";
            this.chkConsoleMenu.UseVisualStyleBackColor = true;
            // 
            // lblDeveloperMenu
            // 
            resources.ApplyResources(this.lblDeveloperMenu, "lblDeveloperMenu");
            this.groupConfigLayout.SetColumnSpan(this.lblDeveloperMenu, 2);
            this.lblDeveloperMenu.Name = "lblDeveloperMenu";
            // 
            // lblConsoleMenu
            // 
            resources.ApplyResources(this.lblConsoleMenu, "lblConsoleMenu");
            this.lblConsoleMenu.Name = "lblConsoleMenu";
            // 
            // trackBarTraffic
            // 
            this.groupConfigLayout.SetColumnSpan(this.trackBarTraffic, 2);
            resources.ApplyResources(this.trackBarTraffic, "trackBarTraffic");
            this.trackBarTraffic.LargeChange = 1;
            this.trackBarTraffic.Maximum = 9;
            this.trackBarTraffic.Name = "trackBarTraffic";
            this.trackBarTraffic.Scroll += new System.EventHandler(this.TrkTrafficScroll);
            // 
            // lblTraffic
            // 
            resources.ApplyResources(this.lblTraffic, "lblTraffic");
            this.lblTraffic.Name = "lblTraffic";
            // 
            // chkSaveFileFormat
            // 
            resources.ApplyResources(this.chkSaveFileFormat, "chkSaveFileFormat");
            this.chkSaveFileFormat.Name = "chkSaveFileFormat";
            this.chkSaveFileFormat.UseVisualStyleBackColor = true;
            // 
            // lblSaveFileFormat
            // 
            resources.ApplyResources(this.lblSaveFileFormat, "lblSaveFileFormat");
            this.groupConfigLayout.SetColumnSpan(this.lblSaveFileFormat, 2);
            this.lblSaveFileFormat.Name = "lblSaveFileFormat";
            // 
            // groupTools
            // 
            this.groupTools.Controls.Add(this.groupToolsLayout);
            resources.ApplyResources(this.groupTools, "groupTools");
            this.groupTools.Name = "groupTools";
            this.groupTools.TabStop = false;
            // 
            // groupToolsLayout
            // 
            resources.ApplyResources(this.groupToolsLayout, "groupToolsLayout");
            this.groupToolsLayout.Controls.Add(this.lblProfile, 0, 0);
            this.groupToolsLayout.Controls.Add(this.lblProfileName, 1, 0);
            this.groupToolsLayout.Controls.Add(this.chkSteeringWheel, 0, 1);
            this.groupToolsLayout.Controls.Add(this.lblSteeringWheel, 1, 1);
            this.groupToolsLayout.Controls.Add(this.chkCamWindowLock, 0, 2);
            this.groupToolsLayout.Controls.Add(this.lblCamWindowLock, 1, 2);
            this.groupToolsLayout.Controls.Add(this.chkPhysicalMirrors, 0, 3);
            this.groupToolsLayout.Controls.Add(this.lblPhysicalMirrors, 1, 3);
            this.groupToolsLayout.Controls.Add(this.chkCargoOnRest, 0, 4);
            this.groupToolsLayout.Controls.Add(this.lblCargoOnRest, 1, 4);
            this.groupToolsLayout.Name = "groupToolsLayout";
            // 
            // lblProfile
            // 
            resources.ApplyResources(this.lblProfile, "lblProfile");
            this.lblProfile.Name = "lblProfile";
            // 
            // lblProfileName
            // 
            resources.ApplyResources(this.lblProfileName, "lblProfileName");
            this.lblProfileName.Name = "lblProfileName";
            // 
            // chkSteeringWheel
            // 
            resources.ApplyResources(this.chkSteeringWheel, "chkSteeringWheel");
            this.chkSteeringWheel.Name = "chkSteeringWheel";
            this.chkSteeringWheel.UseVisualStyleBackColor = true;
            // 
            // lblSteeringWheel
            // 
            resources.ApplyResources(this.lblSteeringWheel, "lblSteeringWheel");
            this.lblSteeringWheel.Name = "lblSteeringWheel";
            // 
            // chkCamWindowLock
            // 
            resources.ApplyResources(this.chkCamWindowLock, "chkCamWindowLock");
            this.chkCamWindowLock.Name = "chkCamWindowLock";
            this.chkCamWindowLock.UseVisualStyleBackColor = true;
            // 
            // lblCamWindowLock
            // 
            resources.ApplyResources(this.lblCamWindowLock, "lblCamWindowLock");
            this.lblCamWindowLock.Name = "lblCamWindowLock";
            // 
            // chkPhysicalMirrors
            // 
            resources.ApplyResources(this.chkPhysicalMirrors, "chkPhysicalMirrors");
            this.chkPhysicalMirrors.Name = "chkPhysicalMirrors";
            this.chkPhysicalMirrors.UseVisualStyleBackColor = true;
            // 
            // lblPhysicalMirrors
            // 
            resources.ApplyResources(this.lblPhysicalMirrors, "lblPhysicalMirrors");
            this.lblPhysicalMirrors.Name = "lblPhysicalMirrors";
            // 
            // chkCargoOnRest
            // 
            resources.ApplyResources(this.chkCargoOnRest, "chkCargoOnRest");
            this.chkCargoOnRest.Name = "chkCargoOnRest";
            this.chkCargoOnRest.UseVisualStyleBackColor = true;
            // 
            // lblCargoOnRest
            // 
            resources.ApplyResources(this.lblCargoOnRest, "lblCargoOnRest");
            this.lblCargoOnRest.Name = "lblCargoOnRest";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // groupTruckersMP
            // 
            this.coreLayoutPanel.SetColumnSpan(this.groupTruckersMP, 2);
            this.groupTruckersMP.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.groupTruckersMP, "groupTruckersMP");
            this.groupTruckersMP.Name = "groupTruckersMP";
            this.groupTruckersMP.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.lblTruckersMpVersion, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblGameVersion, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lblTruckersMpVersionValue, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblGameVersionValue, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.chkTruckersMp, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblTruckersMpMod, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblTruckersMpModPath, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.lblTruckersMpModPathValue, 4, 1);
            this.tableLayoutPanel8.Controls.Add(this.lblTruckersMpModUpdate, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.chkTruckersMpModUpdate, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this.lblTruckersMpModUpdateValue, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.lblTruckersMpModUpdateHelp, 3, 2);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // lblTruckersMpVersion
            // 
            resources.ApplyResources(this.lblTruckersMpVersion, "lblTruckersMpVersion");
            this.lblTruckersMpVersion.Name = "lblTruckersMpVersion";
            // 
            // lblGameVersion
            // 
            resources.ApplyResources(this.lblGameVersion, "lblGameVersion");
            this.lblGameVersion.Name = "lblGameVersion";
            // 
            // lblTruckersMpVersionValue
            // 
            resources.ApplyResources(this.lblTruckersMpVersionValue, "lblTruckersMpVersionValue");
            this.lblTruckersMpVersionValue.Name = "lblTruckersMpVersionValue";
            // 
            // lblGameVersionValue
            // 
            resources.ApplyResources(this.lblGameVersionValue, "lblGameVersionValue");
            this.lblGameVersionValue.Name = "lblGameVersionValue";
            // 
            // chkTruckersMp
            // 
            resources.ApplyResources(this.chkTruckersMp, "chkTruckersMp");
            this.chkTruckersMp.AutoCheck = false;
            this.chkTruckersMp.Name = "chkTruckersMp";
            this.chkTruckersMp.UseVisualStyleBackColor = true;
            // 
            // lblTruckersMpMod
            // 
            resources.ApplyResources(this.lblTruckersMpMod, "lblTruckersMpMod");
            this.tableLayoutPanel8.SetColumnSpan(this.lblTruckersMpMod, 2);
            this.lblTruckersMpMod.Name = "lblTruckersMpMod";
            // 
            // lblTruckersMpModPath
            // 
            resources.ApplyResources(this.lblTruckersMpModPath, "lblTruckersMpModPath");
            this.tableLayoutPanel8.SetColumnSpan(this.lblTruckersMpModPath, 2);
            this.lblTruckersMpModPath.Name = "lblTruckersMpModPath";
            // 
            // lblTruckersMpModPathValue
            // 
            resources.ApplyResources(this.lblTruckersMpModPathValue, "lblTruckersMpModPathValue");
            this.lblTruckersMpModPathValue.Name = "lblTruckersMpModPathValue";
            // 
            // lblTruckersMpModUpdate
            // 
            resources.ApplyResources(this.lblTruckersMpModUpdate, "lblTruckersMpModUpdate");
            this.lblTruckersMpModUpdate.Name = "lblTruckersMpModUpdate";
            // 
            // chkTruckersMpModUpdate
            // 
            resources.ApplyResources(this.chkTruckersMpModUpdate, "chkTruckersMpModUpdate");
            this.chkTruckersMpModUpdate.Name = "chkTruckersMpModUpdate";
            this.chkTruckersMpModUpdate.UseVisualStyleBackColor = true;
            // 
            // lblTruckersMpModUpdateValue
            // 
            resources.ApplyResources(this.lblTruckersMpModUpdateValue, "lblTruckersMpModUpdateValue");
            this.lblTruckersMpModUpdateValue.Name = "lblTruckersMpModUpdateValue";
            // 
            // lblTruckersMpModUpdateHelp
            // 
            resources.ApplyResources(this.lblTruckersMpModUpdateHelp, "lblTruckersMpModUpdateHelp");
            this.tableLayoutPanel8.SetColumnSpan(this.lblTruckersMpModUpdateHelp, 2);
            this.lblTruckersMpModUpdateHelp.Name = "lblTruckersMpModUpdateHelp";
            // 
            // chkSuspensionInAutoReset_Dev
            // 
            resources.ApplyResources(this.chkSuspensionInAutoReset_Dev, "chkSuspensionInAutoReset_Dev");
            this.chkSuspensionInAutoReset_Dev.Name = "chkSuspensionInAutoReset_Dev";
            this.chkSuspensionInAutoReset_Dev.UseVisualStyleBackColor = true;
            // 
            // lblSuspensionInAutoReset_Dev
            // 
            resources.ApplyResources(this.lblSuspensionInAutoReset_Dev, "lblSuspensionInAutoReset_Dev");
            this.groupConfigLayout.SetColumnSpan(this.lblSuspensionInAutoReset_Dev, 2);
            this.lblSuspensionInAutoReset_Dev.Name = "lblSuspensionInAutoReset_Dev";
            // 
            // chkPageSize
            // 
            resources.ApplyResources(this.chkPageSize, "chkPageSize");
            this.chkPageSize.Name = "chkPageSize";
            this.chkPageSize.UseVisualStyleBackColor = true;
            // 
            // lblPageSize
            // 
            resources.ApplyResources(this.lblPageSize, "lblPageSize");
            this.groupConfigLayout.SetColumnSpan(this.lblPageSize, 2);
            this.lblPageSize.Name = "lblPageSize";
            // 
            // frmDeveloperTools
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.coreLayoutPanel);
            this.Name = "frmDeveloperTools";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdvanced_FormClosing);
            this.Load += new System.EventHandler(this.FormAdvanced_Load);
            this.coreLayoutPanel.ResumeLayout(false);
            this.coreLayoutPanel.PerformLayout();
            this.groupConfig.ResumeLayout(false);
            this.groupConfigLayout.ResumeLayout(false);
            this.groupConfigLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTraffic)).EndInit();
            this.groupTools.ResumeLayout(false);
            this.groupToolsLayout.ResumeLayout(false);
            this.groupToolsLayout.PerformLayout();
            this.groupTruckersMP.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
