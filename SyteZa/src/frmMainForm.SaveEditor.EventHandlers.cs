/*
 * Connects the main form's menu items, buttons, check boxes and combo boxes to save-editor
 * actions, and keeps the dependent combo boxes consistent as the user changes them. Selection
 * changes cascade downward: location to business center to base to trailer, faction to subfaction
 * to division to unit, nationality to given name to family name to gender, and convoy type to size
 * to location. Parent handlers detach the child handlers before refilling, so a refill does not
 * start a second cascade. Enter stores the focused combo box's index in the shared previousIndex
 * field, and Leave compares against it and re-runs the selection handler when the index moved.
 * Player level and skill points are rebuilt from loaded data, and backup progress reaches the
 * status label and circular progress bar from whichever thread reports it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SyteZa.Properties;
using AltoHttp;
using System.Web;
using System.Threading.Tasks;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using IOExtensions;
using Strings = Models.ApplicationStrings;
using System.Data;
using System.Diagnostics.CodeAnalysis;

namespace SyteZa
{
    public partial class frmMainForm : Form
    {
        /// <summary>
        /// Returns true only when a profile and a save are already loaded and the user declines to
        /// discard them; in that case the profile and save combo boxes are put back on the loaded
        /// paths. Answering Yes clears the form and selections and returns false, as it also does
        /// when either stored path is empty.
        /// </summary>
        private bool RestoreProfileAndSaveSelection ()
        {
            if (!String.IsNullOrEmpty(UserGameProfilesData.ProfileSelectedPath) &&
                !String.IsNullOrEmpty(UserGameSavesData.SaveFileSelectedPath))
            {
                if (MessageBox.Show(frmMainMessages.MainFormSaveFileAlreadyRead, SharedMessages.TitleWarning,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    ClearFormData(false, 0);
                    ResetSelections();

                    return false;
                }

                // Detaching both handlers keeps the two assignments below from running
                // LoadSaveFiles and LoadSaveFile, which would reload the selection the user chose
                // to keep; both are reattached right after.
                cboProfiles.SelectedIndexChanged -= cboProfiles_SelectedIndexChanged;
                cboSaves.SelectedIndexChanged -= cboSaves_SelectedIndexChanged;

                cboProfiles.SelectedValue = UserGameProfilesData.ProfileSelectedPath;
                cboSaves.SelectedValue = UserGameSavesData.SaveFileSelectedPath;

                cboProfiles.SelectedIndexChanged += cboProfiles_SelectedIndexChanged;
                cboSaves.SelectedIndexChanged += cboSaves_SelectedIndexChanged;

                return true;
            }

            return false;
        }
        /// <summary>
        /// Detaches the selection and text handlers of the editing controls so that filling or
        /// clearing them in code does not run their cascades; nothing is reattached here, so the
        /// caller decides when the handlers come back.
        /// </summary>
        private void UnsubscribeSelectionEvents ()
        {
            cboLocation.SelectedIndexChanged -= cboLocation_SelectedIndexChanged;
            cboBusinessCenter.SelectedIndexChanged -= cboBusinessCenter_SelectedIndexChanged;
            cboRank.SelectedIndexChanged -= cboRank_SelectedIndexChanged;
            cboBase.SelectedIndexChanged -= cboBase_SelectedIndexChanged;
            cboTrailer.SelectedIndexChanged -= cboTrailer_SelectedIndexChanged;
            cboNationality.SelectedIndexChanged -= cboNationality_SelectedIndexChanged;
            cboGivenName.SelectedIndexChanged -= cboGivenName_SelectedIndexChanged;
            cboFamilyName.SelectedIndexChanged -= cboFamilyName_SelectedIndexChanged;
            cboGender.SelectedIndexChanged -= cboGender_SelectedIndexChanged;
            cboFaction.SelectedIndexChanged -= cboFaction_SelectedIndexChanged;
            cboSubfaction.SelectedIndexChanged -= cboSubfaction_SelectedIndexChanged;
            cboRole.SelectedIndexChanged -= cboRole_SelectedIndexChanged;
            cboDivision.SelectedIndexChanged -= cboDivision_SelectedIndexChanged;
            cboUnit.SelectedIndexChanged -= cboUnit_SelectedIndexChanged;
            cboLogoCategory.SelectedIndexChanged -= cboLogoCategory_SelectedIndexChanged;
            txtEditValue.TextChanged -= txtEditValue_TextChanged;
        }
        /// <summary>
        /// Pairs with StoreComboBoxIndex: turns autocomplete back on for the control losing focus
        /// and reports whether its index differs from the one stored on Enter. Because
        /// previousIndex is one shared field, the comparison only holds for the control whose Enter
        /// ran last; e.g. entered at index 2 and left at 5 returns true, left at 2 returns false.
        /// </summary>
        private bool IsComboBoxIndexChanged (ComboBox comboBox)
        {
            comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            if (previousIndex != comboBox.SelectedIndex)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Runs on Enter: records the index that Leave compares against and switches autocomplete
        /// off while the control has focus; IsComboBoxIndexChanged switches it back to
        /// SuggestAppend.
        /// </summary>
        private void StoreComboBoxIndex (ComboBox comboBox)
        {
            previousIndex               = comboBox.SelectedIndex;
            comboBox.AutoCompleteMode = AutoCompleteMode.None;
        }
        /// <summary>
        /// Enables the add-trailer button only when the selected trailer row has a non-empty value
        /// in its fourth column (index 3); a DBNull there converts to an empty string and disables
        /// it. With no selected value the button keeps whatever state it had.
        /// </summary>
        private void UpdateAddTrailerButton ()
        {
            if (cboTrailer.SelectedValue != null)
            {
                // The cast needs the combo box to be bound to table data so each item is a
                // DataRowView; any other item type throws InvalidCastException.
                if (((DataRowView) cboTrailer.SelectedItem).Row[3].ToString().Length > 0)
                {
                    btnAddTrailer.Enabled = true;

                    return;
                }

                btnAddTrailer.Enabled = false;
            }
        }
        /// <summary>
        /// Attaches one shared CheckedChanged handler to every child of the checks grid. Each child
        /// is cast to CheckBox, so any other control type placed in the grid throws
        /// InvalidCastException, and calling this twice attaches the handler twice.
        /// </summary>
        private void SubscribeChecksGridEvents ()
        {
            foreach (Control control in tlpChecksGrid.Controls)
            {
                ((CheckBox) control).CheckedChanged += chkChecksGrid_CheckedChanged;
            }
        }
        /// <summary>
        /// Binds the colour picker to the player colour nickname list; ValueMember and
        /// DisplayMember are set before DataSource so the binding uses those columns from the
        /// start. DropDownList blocks typed text, so the selection always comes from the list.
        /// </summary>
        private void FillColorChecksComboBox ()
        {
            cboColorChecks.ValueMember   = Resources.PlayerColumn_Color;
            cboColorChecks.DisplayMember = Resources.PlayerColumn_Value;

            cboColorChecks.DataSource = Types.Enumerates.PlayerColorNicknames().ToArray();

            // Sizes the drop-down to about three rows plus a small margin: with a font height of
            // 16, each row is 16 × 1.25 = 20, three rows are 60, and adding 3 gives 63 pixels. The
            // cast truncates any fraction.
            cboColorChecks.DropDownHeight =
                (Int32) (( cboColorChecks.Font.Height * 1.25 ) * 3 + 3);
            cboColorChecks.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        /// <summary>
        /// Shows the stored body type name when there is one and otherwise falls back to the raw
        /// body type value; only null triggers the fallback, so an empty name is shown as empty.
        /// </summary>
        private void FillTrailerBodyTypeName ()
        {
            txtTrailerBodyTypeName.Text =
                UserGameSavesData.SaveFile.SaveFileData.MyTrailerBodyTypeName == null
                    ? UserGameSavesData.SaveFile.SaveFileData
                        .MyTrailerBodyType
                    : UserGameSavesData.SaveFile.SaveFileData
                        .MyTrailerBodyTypeName;
        }
        /// <summary>
        /// Applies the same binding and three-row sizing as FillColorChecksComboBox to the
        /// next-level colour picker, whose selected value ShowProfileLevel reads.
        /// </summary>
        private void FillNextLevelColorComboBox ()
        {
            cboNextLevelColor.ValueMember   = Resources.PlayerColumn_Color;
            cboNextLevelColor.DisplayMember = Resources.PlayerColumn_Value;

            cboNextLevelColor.DataSource = Types.Enumerates.PlayerColorNicknames().ToArray();

            cboNextLevelColor.DropDownHeight =
                (Int32) (( cboNextLevelColor.Font.Height * 1.25 ) * 3 + 3);
            cboNextLevelColor.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        /// <summary>
        /// Asks for confirmation whenever the chosen convoy location value is anything other than
        /// 1; Byte.Parse throws if the value is not a whole number from 0 to 255.
        /// </summary>
        private void ConfirmConvoyLocation ()
        {
            if (Byte.Parse(cboConvoyLocation.SelectedValue.ToString()) != 1)
            {
                if (DialogResult.No == MessageBox.Show(TabsConvoyTools.LocationWarning,
                        SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // On No, the selection goes back to the first entry with the handler detached,
                    // so the reset does not raise this prompt again; Yes keeps the new choice.
                    cboConvoyLocation.SelectedIndexChanged -= cboConvoyLocation_SelectedIndexChanged;
                    cboConvoyLocation.SelectedIndex = 0;
                    cboConvoyLocation.SelectedIndexChanged += cboConvoyLocation_SelectedIndexChanged;
                }
            }
        }
        /// <summary>
        /// Order matters here. LoadPlayerProfile fills the level data that ShowProfileLevel reads,
        /// and LoadPlayerSkills adds to SkillPointsUsed, which ShowSkillPoints then subtracts from
        /// the points earned.
        /// </summary>
        private void RefreshPlayerData ()
        {
            LoadPlayerProfile();
            ShowProfileLevel();
            LoadPlayerSkills();
            ShowSkillPoints();
        }
        private void ShowProfileLevel ()
        {
            // The level data is filled by ProfileService.UpdateExperience (LoadPlayerProfile); the
            // colour is the one chosen in cboNextLevelColor.
            Convoy level = new Convoy(
                UserGameProfilesData
                    .ProfileFileData.ProfileLevelData, cboNextLevelColor.SelectedValue);
            // The level panel takes the name and colour computed by the Convoy built from the
            // level data and the chosen next-level colour.
            lblConvoyLevel.Text = level.LevelName;
            tlpLevelConvoyData.BackColor = level.LevelColor;
        }
        /// <summary>
        /// Shows the remaining points as earned minus used; e.g. 12 earned and 9 used shows 3.
        /// Nothing clamps the result, so more used than earned shows a negative number.
        /// </summary>
        private void ShowSkillPoints ()
        {
            lblSpStatus.Text = ( UserGameSavesData.SaveFile.SaveFileData.SkillPointsEarned -
                                       UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed ).ToString();
        }
        /// <summary>
        /// Mirrors the save's skills into the controls and counts spent points: each checked ADR
        /// skill adds 1 to SkillPointsUsed, and each skill level adds 1. The counter is only
        /// incremented here, so it must hold the intended base value before the call; running this
        /// again on the same data adds the same points again.
        /// </summary>
        private void LoadPlayerSkills ()
        {
            foreach (KeyValuePair<string, bool> adrSkill in UserGameSavesData.SaveFile.SaveFileData.PlayerAdrSkills)
            {
                // The handler is detached while Checked is set so chkAdrSkill_CheckedChanged does
                // not call SkillChecked with false; SkillChecked is then called directly with
                // true. A skill key with no matching check box throws KeyNotFoundException from
                // the dictionary lookup.
                chkChecksSetsBoxes[adrSkill.Key].CheckedChanged -= chkAdrSkill_CheckedChanged;
                chkChecksSetsBoxes[adrSkill.Key].Checked        =  adrSkill.Value;
                if (adrSkill.Value)
                {
                    UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed++;
                }

                SkillChecked(chkChecksSetsBoxes[adrSkill.Key], true);
                chkChecksSetsBoxes[adrSkill.Key].CheckedChanged += chkAdrSkill_CheckedChanged;
            }

            foreach (KeyValuePair<string, sbyte> skill in UserGameSavesData.SaveFile.SaveFileData.PlayerSkills)
            {
                // A skill at level n lights the boxes keyed by the skill key followed by 0 through
                // n-1 with the maximum-note icon. For example, a skill keyed "A" at level 3 fills
                // A0, A1 and A2 and adds 3 to SkillPointsUsed. Level 0 or a negative value fills
                // nothing.
                for (int level = 0; level < skill.Value; level++)
                {
                    string pictureBoxKey = skill.Key + level;
                    picSkillsPictureBoxes[pictureBoxKey].Image = imgSkillIcons[Types.Enumerates.SkillMaximumNoteString()];
                    UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed++;
                }
            }
        }
        /// <summary>
        /// Updates the status label and progress bar only when backup or upload is enabled. With
        /// both enabled, the same two updates run twice; with neither, the call does nothing. The
        /// label is cleared rather than given a message.
        /// </summary>
        private void ReportBackupProgress (Int32 progress)
        {
            if (UserConfiguration.SaveBackupEnabled)
            {
                // InvokeRequired is true off the UI thread, and Invoke then runs the update on the
                // UI thread. A Progress<Int32> created on the UI thread, as in
                // tsmiCreateBackup_Click, already posts its callbacks there, so the direct branch
                // is the usual one.
                if (lblStatus.InvokeRequired)
                {
                    lblStatus.Invoke(( MethodInvoker ) ( () => lblStatus.Text = "" ));
                }
                else
                {
                    lblStatus.Text = "";
                }

                if (pgbCircular.InvokeRequired)
                {
                    pgbCircular.Invoke(( MethodInvoker ) ( () => pgbCircular.Value = progress ));
                }
                else
                {
                    pgbCircular.Value = progress;
                }
            }

            if (UserConfiguration.SaveUploadEnabled)
            {
                if (lblStatus.InvokeRequired)
                {
                    lblStatus.Invoke(( MethodInvoker ) ( () => lblStatus.Text = "" ));
                }
                else
                {
                    lblStatus.Text = "";
                }

                if (pgbCircular.InvokeRequired)
                {
                    pgbCircular.Invoke(( MethodInvoker ) ( () => pgbCircular.Value = progress ));
                    return;
                }

                pgbCircular.Value = progress;
            }
        }
        /// <summary>
        /// Sets the status label only when a message is given, so null keeps the current text while
        /// an empty string clears it; the progress value is always set. Each control is updated on
        /// the UI thread, through Invoke when the caller is on another thread.
        /// </summary>
        private void ReportProgress (Int32 progress, String message = null)
        {
            if (message != null)
            {
                if (lblStatus.InvokeRequired)
                {
                    lblStatus.Invoke(( MethodInvoker ) ( () => lblStatus.Text = message ));
                }
                else
                {
                    lblStatus.Text = message;
                }
            }

            if (pgbCircular.InvokeRequired)
            {
                pgbCircular.Invoke(( MethodInvoker ) ( () => pgbCircular.Value = progress ));
                return;
            }

            pgbCircular.Value = progress;
        }
        /// <summary>
        /// Designer controls are created first, then the save-editor and startup components; the
        /// settings upgrade and game choice happen before ApplyLanguage and LoadGameData run.
        /// </summary>
        public frmMainForm()
        {
            try
            {
                InitializeComponent();
                InitializeSaveEditorComponent();
                InitializeStartupComponent();

                // Upgrade is the ApplicationSettingsBase call that carries earlier stored values
                // into the current settings; clearing the flag and saving keeps this block from
                // running again.
                if (Settings.Default.UpgradeSettings)
                {
                    Settings.Default.Upgrade();
                    Settings.Default.UpgradeSettings  = false;
                    Settings.Default.DeprecatedVersion = false;
                    Settings.Default.Save();
                }

                // Only when the stored game code equals the default are the default game code,
                // name and process name copied into UserGameSelected; any other stored code leaves
                // UserGameSelected as it is.
                if (Settings.Default.GameCodeSelected.Equals(Configuration.DefaultGameCode()))
                {
                    UserGameSelected.GameCode = Configuration.DefaultGameCode();
                    UserGameSelected.GameName = Configuration.DefaultGameName();
                    UserGameSelected.ProcessName   = Configuration.DefaultProcessName();
                }

                ApplyLanguage();
                LoadGameData();
            }
            catch (Exception exception)
            {
                // Any failure during construction is reported as the resource prefix followed by
                // the exception message, and the constructor still returns normally, so the form
                // can open with later steps skipped.
                HandleExceptions($"{Resources.CatchFrmMainInitializeComponents}{exception.Message}");
            }
        }
        private void tsmiSettings_Click (Object sender, EventArgs e)
        {
            ShowSettings();
        }
        private void tsmiCheckUpdates_Click (Object sender, EventArgs e)
        {
            CheckForUpdates();
        }
        /// <summary>
        /// Menu item names carry the language code. The name is split on underscores and its first
        /// two parts are joined with the configured separator, so "xx_YY" becomes "xx", the
        /// separator, then "YY". A name without an underscore throws IndexOutOfRangeException,
        /// parts after the second are ignored, and an unknown culture name makes GetCultureInfo
        /// throw.
        /// </summary>
        private void tsmiLanguage_Click (Object sender, EventArgs e)
        {
            SuspendLayout();

            string[] nameParts = (sender as ToolStripItem).Name.Split('_');
            string       language = nameParts[0] + Configuration.LanguageCodeSeparator() + nameParts[1];

            // The language is saved before the lines below, which read it back from
            // Settings.Default.
            Settings.Default.Language = language;
            Settings.Default.Save();

            ApplyLanguage();

            // A new ComponentResourceManager for this form type is created before the form and its
            // menu items are passed to ApplyResources with the chosen culture; SuspendLayout and
            // ResumeLayout keep the form from laying out after every change.
            resourceManager =
                new ComponentResourceManager(GetType());

            ApplyResources(this,
                CultureInfo.GetCultureInfo(Settings.Default.Language));
            ApplyResources(mnsMainMenu.Items,
                CultureInfo.GetCultureInfo(Settings.Default.Language));
            UpdateSkillDescriptions();
            UpdateStatusTexts();
            ResumeLayout();
        }
        /// <summary>
        /// Prompts only when ShowMessagesEnabled is on; otherwise the form closes with no question
        /// and no settings save here. With unsaved changes reported, the question uses the
        /// close-with-changes text; otherwise it is a plain close request.
        /// </summary>
        private void frmMainForm_FormClosing (Object sender, FormClosingEventArgs e)
        {
            if (UserConfiguration.ShowMessagesEnabled)
            {
                DialogResult result;

                if (UserGameSavesData.HasChangesReported)
                {
                    result = MessageBox.Show(frmMainMessages.MainFormCloseWithChanges,
                            SharedMessages.TitleCloseWithChanges,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                }
                else
                {
                    result = MessageBox.Show(frmMainMessages.MainFormCloseRequest,
                            SharedMessages.TitleFormClose, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                }

                // Yes saves the settings and lets the close go on; No cancels it and brings the
                // form back to the front.
                if (result == DialogResult.Yes)
                {
                    Settings.Default.Save();
                }
                else
                {
                    e.Cancel = true;
                    Activate();
                }

                // With upload or backup enabled, a notice that closes itself after 12000 ms (12
                // seconds) is shown and the close is cancelled, whatever the earlier answer was.
                if (UserConfiguration.SaveUploadEnabled ||
                    UserConfiguration.SaveBackupEnabled)
                {
                    AutoClosingMessageBox.IAutoClosingMessageBox messageBox =
                        AutoClosingMessageBox.Factory(ShowBackupInProgressMessage, SharedMessages.TitleWarning);

                    UserConfiguration.FrmMessageBoxOpenedOnClose = true;

                    messageBox.Show(12000, MessageBoxButtons.OK, DialogResult.None);
                    e.Cancel = true;
                    Activate();
                }
            }
        }
        /// <summary>
        /// CheckedChanged fires on the radio button losing its check as well as on the one gaining
        /// it, so SelectGame receives both buttons in turn.
        /// </summary>
        private void rbGame_CheckedChanged (Object sender, EventArgs e)
        {
            SelectGame((RadioButton) sender);
        }
        private void tsmiOpenSavesFolder_Click (Object sender, EventArgs e)
        {
            OpenSavesFolder();
        }
        private void btnRefreshProfiles_Click (Object sender, EventArgs e)
        {
            LoadProfiles(false);
        }
        private void cboProfiles_SelectedIndexChanged (Object sender, EventArgs e)
        {
            LoadSaveFiles(false);
        }
        private void cboSaves_SelectedIndexChanged (Object sender, EventArgs e)
        {
            LoadSaveFile();
        }
        private void btnReadSave_Click (Object sender, EventArgs e)
        {
            ReadSaveFile();
        }
        private void btnWriteSave_Click (Object sender, EventArgs e)
        {
            WriteSaveFile();
        }
        private void btnDecryptSave_Click (Object sender, EventArgs e)
        {
            DecryptSaveFile();
        }
        private void tsmiOpenBackupsFolder_Click (Object sender, EventArgs e)
        {
            OpenBackupsFolder();
        }
        private void tsmiRestoreBackup_Click (Object sender, EventArgs e)
        {
            RestoreBackup();
        }
        private void tsmiOpenGameFolder_Click (Object sender, EventArgs e)
        {
            OpenGameFolder();
        }
        private void picLogo_Click (Object sender, EventArgs e)
        {
            // Process.Start runs only when the user answers Yes.
            if (MessageBox.Show(frmMainMessages.MainFormLogo,
                    SharedMessages.TitleInformation, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Process.Start(Strings.NexusModsGlobalLinkConvoys);
            }
        }
        private void tsmiHelp_Click (Object sender, EventArgs e)
        {
            ShowHelp();
        }
        private void tsmiChangeLog_Click (Object sender, EventArgs e)
        {
            ShowChangeLog();
        }
        private void tsmiAbout_Click (Object sender, EventArgs e)
        {
            // ProductVersion is parsed into a Version, which throws if it is not in dotted numeric
            // form; the using block disposes the dialog after ShowDialog returns.
            using (frmAbout aboutForm = new frmAbout(new Version(ProductVersion)))
            {
                aboutForm.ShowDialog();
            }
        }
        private void tsmiExit_Click (Object sender, EventArgs e)
        {
            Close();
        }
        private void tsmiCreateBackup_Click (Object sender, EventArgs e)
        {
            // The Progress<Int32> is created here, on the UI thread, so its reports reach
            // ReportBackupProgress on that thread. CreateBackup runs on the thread pool and the
            // task is not awaited, so the click returns at once and any exception stays inside the
            // task.
            Progress<Int32> progress =
                new Progress<Int32>(ReportBackupProgress);

            Task.Run(() => CreateBackup(progress));
        }
        private void tsmiErrorLog_Click (Object sender, EventArgs e)
        {
            // The using block disposes the error log dialog once it is closed.
            using (frmErrorLogFile errorLogForm = new frmErrorLogFile())
            {
                errorLogForm.ShowDialog();
            }
        }
        private void btnMaxSkills_Click (Object sender, EventArgs e)
        {
            MaximizeSkills();
        }
        private void btnResetSkills_Click (Object sender, EventArgs e)
        {
            ResetSkills();
        }
        private void btnUnlockAll_Click (Object sender, EventArgs e)
        {
            UnlockAll();
        }
        private void btnAddMoney_Click (Object sender, EventArgs e)
        {
            SetMoneyAmount();
        }
        private void btnAddExperience_Click (Object sender, EventArgs e)
        {
            AddExperience();
        }
        private void btnRepairVehicles_Click (Object sender, EventArgs e)
        {
            RepairVehicles();
        }
        private void btnRefuelVehicles_Click (Object sender, EventArgs e)
        {
            RefuelVehicles();
        }
        private void btnUnlockGarages_Click (Object sender, EventArgs e)
        {
            UnlockGarages();
        }
        private void btnUnlockCities_Click (Object sender, EventArgs e)
        {
            UnlockCities();
        }
        private void btnClearJobs_Click (Object sender, EventArgs e)
        {
            ClearJobs();
        }
        private void btnSkillIncrease_Click (Object sender, EventArgs e)
        {
            // Both skill buttons pass the clicked button itself, so one handler serves every skill
            // row; a sender that is not a Button arrives as null.
            SkillPlus(sender as Button);
        }
        private void btnSkillDecrease_Click (Object sender, EventArgs e)
        {
            SkillMinus(sender as Button);
        }
        private void chkAdrSkill_CheckedChanged (Object sender, EventArgs e)
        {
            // Passes false, where LoadPlayerSkills passes true; LoadPlayerSkills also detaches
            // this handler while it sets the boxes.
            SkillChecked(sender as CheckBox, false);
        }
        private void btnAddTrailer_Click (Object sender, EventArgs e)
        {
            AddTrailer();
        }
        private void btnRemoveTrailer_Click (Object sender, EventArgs e)
        {
            RemoveTrailer();
        }
        private void btnAddTruck_Click (Object sender, EventArgs e)
        {
            AddTruck();
        }
        private void btnRemoveTruck_Click (Object sender, EventArgs e)
        {
            RemoveTruck();
        }
        private void btnSaveConvoy_Click (Object sender, EventArgs e)
        {
            SaveConvoy();
        }
        private void btnLoadConvoy_Click (Object sender, EventArgs e)
        {
            LoadConvoy();
        }
        private void btnSelectAllChecks_Click (Object sender, EventArgs e)
        {
            SelectAllChecks(true);
        }
        private void txtEditValue_TextChanged (Object sender, EventArgs e)
        {
            ApplyEditValue();
        }
        private void txtEditValue_KeyPress (Object sender, KeyPressEventArgs e)
        {
            // Rejects every key that is neither a digit nor a control key such as Backspace, so
            // typed input stays numeric; ApplyEditValue then runs from TextChanged.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void btnExportConvoy_Click (Object sender, EventArgs e)
        {
            ExportConvoy();
        }
        private void btnImportConvoy_Click (Object sender, EventArgs e)
        {
            GPSPaste();
        }
        private void btnClearStatus_Click (Object sender, EventArgs e)
        {
            // Passing null to SetStatusMessage is how the status is cleared.
            SetStatusMessage(null);
        }
        private void cboConvoyType_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // Both handlers are detached before the refills, so filling the sizes does not run
            // cboConvoySize_SelectedIndexChanged, and filling the locations does not raise the
            // location prompt.
            cboConvoySize.SelectedIndexChanged       -= cboConvoySize_SelectedIndexChanged;
            cboConvoyLocation.SelectedIndexChanged -= cboConvoyLocation_SelectedIndexChanged;
            FillConvoySizes();
            FillConvoyLocations();
        }
        private void cboConvoyType_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboConvoyType_Leave (Object sender, EventArgs e)
        {
            // Leave re-runs the selection handler only if the index moved since Enter; this
            // catches changes made while a parent cascade had the handler detached. The other
            // Leave handlers that call their selection handler follow the same pattern.
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboConvoyType_SelectedIndexChanged(sender, e);
            }
        }
        private void cboConvoySize_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboConvoySize_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboConvoySize_SelectedIndexChanged(sender, e);
            }
        }
        private void cboConvoySize_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // A size change refills the locations with the location handler detached, so the
            // refill does not raise the confirmation prompt.
            cboConvoyLocation.SelectedIndexChanged -= cboConvoyLocation_SelectedIndexChanged;
            FillConvoyLocations();
        }
        private void cboConvoyLocation_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // Runs only while attached; the type and size handlers detach it before refilling
            // locations.
            ConfirmConvoyLocation();
        }
        private void cboLocation_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // Refills business centers, bases and trailers in that order with their handlers
            // detached, so each refill happens once instead of cascading.
            SuspendLayout();
            cboBusinessCenter.SelectedIndexChanged       -= cboBusinessCenter_SelectedIndexChanged;
            cboBase.SelectedIndexChanged           -= cboBase_SelectedIndexChanged;
            cboTrailer.SelectedIndexChanged        -= cboTrailer_SelectedIndexChanged;
            FillBusinessCenters();
            FillBases();
            FillTrailers();

            // The label turns red when the location value parses to a number above 0 and black for
            // 0 or below; a non-integer value makes Int32.Parse throw.
            if (Int32.Parse(cboLocation.SelectedValue.ToString()) > 0)
            {
                lblLocation.ForeColor = Color.Red;
            }
            else
            {
                lblLocation.ForeColor = Color.Black;
            }

            // Set to black here because cboBusinessCenter_SelectedIndexChanged, which otherwise
            // colours this label, was detached above and does not run for the refill.
            lblBusinessCenter.ForeColor = Color.Black;
            ResumeLayout();
        }
        private void cboLocation_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboLocation_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboLocation_SelectedIndexChanged(sender, e);
            }
        }
        private void cboBusinessCenter_SelectedIndexChanged (Object sender, EventArgs e)
        {
            SuspendLayout();
            cboBase.SelectedIndexChanged     -= cboBase_SelectedIndexChanged;
            cboTrailer.SelectedIndexChanged -= cboTrailer_SelectedIndexChanged;
            FillBases();
            FillTrailers();

            // Red marks any business center whose selected value is not an exact string match for
            // Configuration.FirstValueSelected().
            if (!cboBusinessCenter.SelectedValue.ToString().Equals(Configuration.FirstValueSelected()))
            {
                lblBusinessCenter.ForeColor = Color.Red;
            }
            else
            {
                lblBusinessCenter.ForeColor = Color.Black;
            }

            ResumeLayout();
        }
        private void cboBusinessCenter_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboBusinessCenter_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboBusinessCenter_SelectedIndexChanged(sender, e);
            }
        }
        private void cboRank_SelectedIndexChanged (Object sender, EventArgs e)
        {
            ApplyRank();
        }
        private void cboRank_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboRank_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboRank_SelectedIndexChanged(sender, e);
            }
        }
        private void cboTrailerBodyType_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboTrailerBodyType_Leave (Object sender, EventArgs e)
        {
            // The result is ignored; the call is made so autocomplete returns to SuggestAppend
            // when focus leaves. The skin and player logo Leave handlers do the same.
            IsComboBoxIndexChanged(sender as ComboBox);
        }
        private void cboBase_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // A base change refills only the trailer list, with the trailer handler detached, so
            // UpdateAddTrailerButton does not run for the refill.
            cboTrailer.SelectedIndexChanged -= cboTrailer_SelectedIndexChanged;
            FillTrailers();
        }
        private void cboBase_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboBase_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboBase_SelectedIndexChanged(sender, e);
            }
        }
        private void cboTrailer_SelectedIndexChanged (Object sender, EventArgs e)
        {
            UpdateAddTrailerButton();
        }
        private void cboTrailer_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboTrailer_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboTrailer_SelectedIndexChanged(sender, e);
            }
        }
        private void cboNationality_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // Picks the first given name, then updates the given name, family name and gender in
            // that order, with their handlers detached so each update runs once.
            SuspendLayout();
            cboGivenName.SelectedIndexChanged     -= cboGivenName_SelectedIndexChanged;
            cboFamilyName.SelectedIndexChanged     -= cboFamilyName_SelectedIndexChanged;
            cboGender.SelectedIndexChanged      -= cboGender_SelectedIndexChanged;
            SelectGivenName(0);
            UpdateGivenName();
            UpdateFamilyName();
            UpdateGender();
            ResumeLayout();
        }
        private void chkChecksGrid_CheckedChanged (Object sender, EventArgs e)
        {
            // One handler serves every check box in the checks grid; SubscribeChecksGridEvents
            // attaches it.
            UpdateCheck(sender as CheckBox);
        }
        private void cboGivenName_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // Follows the nationality order without reselecting: given name, family name, then
            // gender, with the later handlers detached.
            cboFamilyName.SelectedIndexChanged     -= cboFamilyName_SelectedIndexChanged;
            cboGender.SelectedIndexChanged      -= cboGender_SelectedIndexChanged;
            UpdateGivenName();
            UpdateFamilyName();
            UpdateGender();
        }
        private void cboGivenName_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboGivenName_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboGivenName_SelectedIndexChanged(sender, e);
            }
        }
        private void cboFamilyName_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // Gender is refreshed after the family name, with its handler detached so it runs only
            // once.
            cboGender.SelectedIndexChanged -= cboGender_SelectedIndexChanged;
            UpdateFamilyName();
            UpdateGender();
        }
        private void cboGender_SelectedIndexChanged (Object sender, EventArgs e)
        {
            UpdateGender();
        }
        private void btnClearForm_Click (Object sender, EventArgs e)
        {
            ClearFormData(false, 0);
        }
        private void tsmiDocumentation_Click (Object sender, EventArgs e)
        {
            ShowDocumentation();
        }
        private void btnRandomGivenName_Click (Object sender, EventArgs e)
        {
            SuspendLayout();
            cboGivenName.SelectedIndexChanged     -= cboGivenName_SelectedIndexChanged;
            cboFamilyName.SelectedIndexChanged     -= cboFamilyName_SelectedIndexChanged;
            cboGender.SelectedIndexChanged      -= cboGender_SelectedIndexChanged;
            // random.Next(0, n) returns 0 to n-1, so any listed given name can be picked; with an
            // empty list it returns 0.
            SelectGivenName(random.Next(0, cboGivenName.Items.Count));
            UpdateGivenName();
            UpdateFamilyName();
            UpdateGender();
            ResumeLayout();
        }
        private void tsmiOpenProfilesFolder_Click (Object sender, EventArgs e)
        {
            OpenProfilesFolder();
        }
        private void tsmiReloadSave_Click (Object sender, EventArgs e)
        {
            ReloadSaveFile();
        }
        private void tsmiImportProfile_Click (Object sender, EventArgs e)
        {
            ImportProfile();
        }
        private void tsmiExportProfile_Click (Object sender, EventArgs e)
        {
            ExportProfile();
        }
        private void tsmiCopyProfile_Click (Object sender, EventArgs e)
        {
            CopyProfile();
        }
        private void tsmiRenameProfile_Click (Object sender, EventArgs e)
        {
            RenameProfile();
        }
        private void tsmiDeleteProfile_Click (Object sender, EventArgs e)
        {
            DeleteProfile();
        }
        private void cboFaction_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // Refills subfactions, divisions and units and then updates the unit, with the child
            // handlers detached so each refill runs once.
            SuspendLayout();
            cboSubfaction.SelectedIndexChanged     -= cboSubfaction_SelectedIndexChanged;
            cboDivision.SelectedIndexChanged     -= cboDivision_SelectedIndexChanged;
            cboUnit.SelectedIndexChanged      -= cboUnit_SelectedIndexChanged;
            FillSubfactions();
            FillDivisions();
            FillUnits();
            UpdateUnit();

            // The label turns red for a faction value above 0 and black otherwise; Int32.Parse
            // throws on a non-integer value.
            if (Int32.Parse(cboFaction.SelectedValue.ToString()) > 0)
            {
                lblFaction.ForeColor = Color.Red;
            }
            else
            {
                lblFaction.ForeColor = Color.Black;
            }

            ResumeLayout();
        }
        private void cboFaction_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboFaction_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboFaction_SelectedIndexChanged(sender, e);
            }
        }
        private void cboSubfaction_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // Runs the faction cascade one level down: divisions and units are refilled with their
            // handlers detached, then the unit is updated.
            SuspendLayout();
            cboDivision.SelectedIndexChanged -= cboDivision_SelectedIndexChanged;
            cboUnit.SelectedIndexChanged  -= cboUnit_SelectedIndexChanged;
            FillDivisions();
            FillUnits();
            UpdateUnit();

            // Red marks any subfaction whose selected value differs from
            // Configuration.FirstValueSelected().
            if (!cboSubfaction.SelectedValue.ToString().Equals(Configuration.FirstValueSelected()))
            {
                lblSubfaction.ForeColor = Color.Red;
            }
            else
            {
                lblSubfaction.ForeColor = Color.Black;
            }

            ResumeLayout();
        }
        private void cboSubfaction_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboSubfaction_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboSubfaction_SelectedIndexChanged(sender, e);
            }
        }
        private void cboRole_SelectedIndexChanged (Object sender, EventArgs e)
        {
            ApplyRole();
        }
        private void cboRole_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboRole_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboRole_SelectedIndexChanged(sender, e);
            }
        }
        private void cboSkin_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboSkin_Leave (Object sender, EventArgs e)
        {
            IsComboBoxIndexChanged(sender as ComboBox);
        }
        private void cboDivision_SelectedIndexChanged (Object sender, EventArgs e)
        {
            // Refills units only; cboUnit's handler is not detached here, so whether UpdateUnit
            // follows depends on that handler being attached.
            FillUnits();
        }
        private void cboDivision_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboDivision_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboDivision_SelectedIndexChanged(sender, e);
            }
        }
        private void cboUnit_SelectedIndexChanged (Object sender, EventArgs e)
        {
            UpdateUnit();
        }
        private void cboUnit_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboUnit_Leave (Object sender, EventArgs e)
        {
            if (IsComboBoxIndexChanged(sender as ComboBox))
            {
                cboUnit_SelectedIndexChanged(sender, e);
            }
        }
        private void cboLogoCategory_SelectedIndexChanged (Object sender, EventArgs e)
        {
            SuspendLayout();
            // A category change selects the first logo in the list.
            SelectPlayerLogo(0);
            ResumeLayout();
        }
        private void cboPlayerLogo_Enter (Object sender, EventArgs e)
        {
            StoreComboBoxIndex(sender as ComboBox);
        }
        private void cboPlayerLogo_Leave (Object sender, EventArgs e)
        {
            IsComboBoxIndexChanged(sender as ComboBox);
        }
        private void cboPlayerLogo_SelectedIndexChanged (Object sender, EventArgs e)
        {
            ApplyPlayerLogo();
        }
        private void btnRandomPlayerLogo_Click (Object sender, EventArgs e)
        {
            SuspendLayout();
            // random.Next(0, count) picks any logo index from 0 to count-1, or 0 when the list is
            // empty.
            SelectPlayerLogo(random.Next(0, cboPlayerLogo.Items.Count));
            ResumeLayout();
        }
        private void btnApplyPlayerName_Click (Object sender, EventArgs e)
        {
            ApplyPlayerName();
        }
        private void btnApplyFaction_Click (Object sender, EventArgs e)
        {
            ApplyFaction();
        }
        private void btnApplyConvoy_Click (Object sender, EventArgs e)
        {
            ApplyConvoy();
        }
        protected override void Dispose (Boolean disposing)
        {
            // Designer components in the container are disposed only when disposing is true, and
            // base.Dispose always runs.
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
