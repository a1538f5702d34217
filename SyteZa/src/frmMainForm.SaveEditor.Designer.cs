using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyteZa
{
    partial class frmMainForm
    {
        private TabPage tbpSaveEditor;
        private FlowLayoutPanel flpSaveEditor;
        private MenuStrip mnsMainMenu;
        private ToolStripMenuItem tsmiProfiles, tsmiImportProfile, tsmiExportProfile, tsmiCopyProfile, tsmiRenameProfile, tsmiDeleteProfile,
            tsmiOpenProfilesFolder, tsmiOpenSavesFolder, tsmiOpenGameFolder, tsmiSave, tsmiReloadSave, tsmiBackups, tsmiCreateBackup,
            tsmiRestoreBackup, tsmiOpenBackupsFolder, tsmiTools, tsmiSettings, tsmiCheckUpdates, tsmiErrorLog, tsmiExit, tsmiLanguages,
            en_US, tsmiHelpMenu, tsmiHelp, tsmiDocumentation, tsmiChangeLog, tsmiAbout;
        private RadioButton rbEts2, rbAts;
        private ComboBox cboProfiles, cboSaves, cboNextLevelColor, cboColorChecks, cboNationality, cboGivenName, cboFamilyName, cboGender,
            cboFaction, cboSubfaction, cboDivision, cboUnit, cboRank, cboRole, cboSkin, cboLogoCategory, cboPlayerLogo, cboLocation,
            cboBusinessCenter, cboBase, cboTrailer, cboTrailerBodyType, cboConvoyType, cboConvoySize, cboConvoyLocation;
        private Button btnRefreshProfiles, btnReadSave, btnWriteSave, btnDecryptSave, btnClearForm, btnClearStatus, btnAddMoney,
            btnAddExperience, btnMaxSkills, btnResetSkills, btnUnlockAll, btnRepairVehicles, btnRefuelVehicles, btnUnlockGarages,
            btnUnlockCities, btnClearJobs, btnSelectAllChecks, btnRandomGivenName, btnApplyPlayerName, btnApplyFaction,
            btnRandomPlayerLogo, btnAddTrailer, btnRemoveTrailer, btnEditCargoWeight, btnAddTruck, btnRemoveTruck, btnSaveConvoy, btnLoadConvoy,
            btnExportConvoy, btnImportConvoy, btnApplyConvoy;
        private Label lblStatus, lblConvoyLevel, lblSpStatus, lblFaction, lblSubfaction, lblLocation, lblBusinessCenter;
        private ProgressBar pgbCircular;
        private PictureBox picLogo;
        private TextBox txtMoneyAccount, txtEditValue, txtTrailerBodyTypeName;
        private TableLayoutPanel tlpLevelConvoyData, tlpChecksGrid, tlpSkills;

        /// <summary>Level steps of each skill, keyed by skill name plus step (0-5).</summary>
        private Dictionary<string, PictureBox> picSkillsPictureBoxes = new Dictionary<string, PictureBox>();
        /// <summary>The ADR check boxes, keyed by their names ("adr0".."adr5").</summary>
        private Dictionary<string, CheckBox> chkChecksSetsBoxes = new Dictionary<string, CheckBox>();

        /// <summary>
        /// Builds the save editor's page on tbcMain. The page's top is left for the start-up strip
        /// that InitializeStartupComponent docks there.
        /// </summary>
        private void InitializeSaveEditorComponent()
        {
            tbpSaveEditor = new TabPage { Name = nameof(tbpSaveEditor), Text = "Save editor", UseVisualStyleBackColor = true };
            flpSaveEditor = new FlowLayoutPanel { Name = nameof(flpSaveEditor), Dock = DockStyle.Fill, AutoScroll = true };
            mnsMainMenu = new MenuStrip { Name = nameof(mnsMainMenu), Dock = DockStyle.Top };

            tsmiProfiles = SeMenu(nameof(tsmiProfiles), "Profiles", null,
                tsmiImportProfile = SeMenu(nameof(tsmiImportProfile), "Import profile...", tsmiImportProfile_Click),
                tsmiExportProfile = SeMenu(nameof(tsmiExportProfile), "Export profile...", tsmiExportProfile_Click),
                tsmiCopyProfile = SeMenu(nameof(tsmiCopyProfile), "Copy profile...", tsmiCopyProfile_Click),
                tsmiRenameProfile = SeMenu(nameof(tsmiRenameProfile), "Rename profile...", tsmiRenameProfile_Click),
                tsmiDeleteProfile = SeMenu(nameof(tsmiDeleteProfile), "Delete profile", tsmiDeleteProfile_Click),
                tsmiOpenProfilesFolder = SeMenu(nameof(tsmiOpenProfilesFolder), "Open profiles folder", tsmiOpenProfilesFolder_Click),
                tsmiOpenSavesFolder = SeMenu(nameof(tsmiOpenSavesFolder), "Open saves folder", tsmiOpenSavesFolder_Click),
                tsmiOpenGameFolder = SeMenu(nameof(tsmiOpenGameFolder), "Open game folder", tsmiOpenGameFolder_Click));
            tsmiSave = SeMenu(nameof(tsmiSave), "Save", null,
                tsmiReloadSave = SeMenu(nameof(tsmiReloadSave), "Reload save", tsmiReloadSave_Click));
            tsmiBackups = SeMenu(nameof(tsmiBackups), "Backups", null,
                tsmiCreateBackup = SeMenu(nameof(tsmiCreateBackup), "Create backup", tsmiCreateBackup_Click),
                tsmiRestoreBackup = SeMenu(nameof(tsmiRestoreBackup), "Restore backup...", tsmiRestoreBackup_Click),
                tsmiOpenBackupsFolder = SeMenu(nameof(tsmiOpenBackupsFolder), "Open backups folder", tsmiOpenBackupsFolder_Click));
            tsmiTools = SeMenu(nameof(tsmiTools), "Tools", null,
                tsmiSettings = SeMenu(nameof(tsmiSettings), "Settings", tsmiSettings_Click),
                tsmiCheckUpdates = SeMenu(nameof(tsmiCheckUpdates), "Check for updates", tsmiCheckUpdates_Click),
                tsmiErrorLog = SeMenu(nameof(tsmiErrorLog), "Error log", tsmiErrorLog_Click),
                tsmiExit = SeMenu(nameof(tsmiExit), "Exit", tsmiExit_Click));
            tsmiLanguages = SeMenu(nameof(tsmiLanguages), "Language", null,
                en_US = SeMenu(nameof(en_US), "English", tsmiLanguage_Click));
            tsmiHelpMenu = SeMenu(nameof(tsmiHelpMenu), "Help", null,
                tsmiHelp = SeMenu(nameof(tsmiHelp), "Help", tsmiHelp_Click),
                tsmiDocumentation = SeMenu(nameof(tsmiDocumentation), "Documentation", tsmiDocumentation_Click),
                tsmiChangeLog = SeMenu(nameof(tsmiChangeLog), "Change log", tsmiChangeLog_Click),
                tsmiAbout = SeMenu(nameof(tsmiAbout), "About", tsmiAbout_Click));
            mnsMainMenu.Items.AddRange(new ToolStripItem[] { tsmiProfiles, tsmiSave, tsmiBackups, tsmiTools, tsmiLanguages, tsmiHelpMenu });

            // Game, profile and save.
            rbEts2 = new RadioButton { Name = nameof(rbEts2), Text = "ETS2", Tag = "ETS2", AutoSize = true };
            rbAts = new RadioButton { Name = nameof(rbAts), Text = "ATS", Tag = "ATS", AutoSize = true };
            rbEts2.CheckedChanged += rbGame_CheckedChanged;
            rbAts.CheckedChanged += rbGame_CheckedChanged;
            cboProfiles = SeCombo(nameof(cboProfiles), null, null);
            cboProfiles.Width = 150;
            cboProfiles.SelectedIndexChanged += cboProfiles_SelectedIndexChanged;
            cboSaves = SeCombo(nameof(cboSaves), null, null);
            cboSaves.Width = 150;
            cboSaves.SelectedIndexChanged += cboSaves_SelectedIndexChanged;
            picLogo = new PictureBox { Name = nameof(picLogo), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom };
            picLogo.Click += picLogo_Click;
            SeGroup("Game, profile and save", rbEts2, rbAts, SeCaption("Profile"), cboProfiles,
                btnRefreshProfiles = SeButton(nameof(btnRefreshProfiles), "Refresh", btnRefreshProfiles_Click),
                SeCaption("Save"), cboSaves,
                btnReadSave = SeButton(nameof(btnReadSave), "Read save", btnReadSave_Click),
                btnWriteSave = SeButton(nameof(btnWriteSave), "Write save", btnWriteSave_Click));
            SeGroup("Save file",
                btnDecryptSave = SeButton(nameof(btnDecryptSave), "Decrypt save", btnDecryptSave_Click),
                btnClearForm = SeButton(nameof(btnClearForm), "Clear", btnClearForm_Click), picLogo);

            lblStatus = new Label { Name = nameof(lblStatus), AutoSize = true, MinimumSize = new Size(300, 0) };
            pgbCircular = new ProgressBar { Name = nameof(pgbCircular), Width = 150 };
            SeGroup("Status", lblStatus, pgbCircular, btnClearStatus = SeButton(nameof(btnClearStatus), "Clear status", btnClearStatus_Click));

            // Player: level, money and experience.
            lblConvoyLevel = new Label { Name = nameof(lblConvoyLevel), AutoSize = true };
            tlpLevelConvoyData = new TableLayoutPanel { Name = nameof(tlpLevelConvoyData), AutoSize = true, ColumnCount = 1, RowCount = 1 };
            tlpLevelConvoyData.Controls.Add(lblConvoyLevel, 0, 0);
            cboNextLevelColor = SeCombo(nameof(cboNextLevelColor), null, null);
            txtMoneyAccount = new TextBox { Name = nameof(txtMoneyAccount), Width = 100 };
            txtEditValue = new TextBox { Name = nameof(txtEditValue), Width = 80 };
            txtEditValue.TextChanged += txtEditValue_TextChanged;
            txtEditValue.KeyPress += txtEditValue_KeyPress;
            SeGroup("Player", SeCaption("Level"), tlpLevelConvoyData, SeCaption("Level colour"), cboNextLevelColor);
            SeGroup("Money and experience",
                SeCaption("Money"), txtMoneyAccount, btnAddMoney = SeButton(nameof(btnAddMoney), "Set money", btnAddMoney_Click),
                SeCaption("Experience"), txtEditValue, btnAddExperience = SeButton(nameof(btnAddExperience), "Add experience", btnAddExperience_Click));

            // Skills: one row per levelled skill (caption, minus, six steps, plus), then the ADR boxes.
            tlpSkills = new TableLayoutPanel { Name = nameof(tlpSkills), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, ColumnCount = 9 };
            string[] skills = { StringDefinitions.AdrNameSkill, StringDefinitions.LongDistNameSkill, StringDefinitions.ForceNameSkill,
                StringDefinitions.UrgentNameSkill, StringDefinitions.InteligenceNameSkill };
            for (int row = 0; row < skills.Length; row++)
            {
                tlpSkills.Controls.Add(SeCaption(skills[row]), 0, row);
                tlpSkills.Controls.Add(SeButton(skills[row] + StringDefinitions.SkillButtonSufix + "Decrease", "-", btnSkillDecrease_Click), 1, row);
                for (int step = 0; step < 6; step++)
                {
                    PictureBox stepBox = new PictureBox { Name = skills[row] + step, Size = new Size(16, 16), BorderStyle = BorderStyle.FixedSingle };
                    picSkillsPictureBoxes[stepBox.Name] = stepBox;
                    tlpSkills.Controls.Add(stepBox, 2 + step, row);
                }
                tlpSkills.Controls.Add(SeButton(skills[row] + StringDefinitions.SkillButtonSufix + "Increase", "+", btnSkillIncrease_Click), 8, row);
            }
            FlowLayoutPanel adrBoxes = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            for (int bit = 0; bit < 6; bit++)
            {
                CheckBox adrBox = new CheckBox { Name = StringDefinitions.AdrCheckPrefix + bit, Text = "ADR " + (bit + 1), AutoSize = true };
                adrBox.CheckedChanged += chkAdrSkill_CheckedChanged;
                chkChecksSetsBoxes[adrBox.Name] = adrBox;
                adrBoxes.Controls.Add(adrBox);
            }
            lblSpStatus = new Label { Name = nameof(lblSpStatus), AutoSize = true };
            SeGroup("Skills", tlpSkills);
            SeGroup("ADR and points", adrBoxes, SeCaption("Free points"), lblSpStatus,
                btnMaxSkills = SeButton(nameof(btnMaxSkills), "Max skills", btnMaxSkills_Click),
                btnResetSkills = SeButton(nameof(btnResetSkills), "Reset skills", btnResetSkills_Click));

            SeGroup("Save-wide edits",
                btnUnlockAll = SeButton(nameof(btnUnlockAll), "Unlock all", btnUnlockAll_Click),
                btnRepairVehicles = SeButton(nameof(btnRepairVehicles), "Repair vehicles", btnRepairVehicles_Click),
                btnRefuelVehicles = SeButton(nameof(btnRefuelVehicles), "Refuel vehicles", btnRefuelVehicles_Click),
                btnUnlockGarages = SeButton(nameof(btnUnlockGarages), "Unlock garages", btnUnlockGarages_Click),
                btnUnlockCities = SeButton(nameof(btnUnlockCities), "Unlock cities", btnUnlockCities_Click),
                btnClearJobs = SeButton(nameof(btnClearJobs), "Clear jobs", btnClearJobs_Click));

            tlpChecksGrid = new TableLayoutPanel { Name = nameof(tlpChecksGrid), AutoSize = true, ColumnCount = 6, MaximumSize = new Size(700, 0) };
            cboColorChecks = SeCombo(nameof(cboColorChecks), null, null);
            SeGroup("Visited cities", tlpChecksGrid, SeCaption("Colour"), cboColorChecks,
                btnSelectAllChecks = SeButton(nameof(btnSelectAllChecks), "Select all", btnSelectAllChecks_Click));

            // Identity.
            cboNationality = SeCombo(nameof(cboNationality), cboNationality_SelectedIndexChanged, null);
            cboGivenName = SeCombo(nameof(cboGivenName), cboGivenName_SelectedIndexChanged, cboGivenName_Enter, cboGivenName_Leave);
            cboFamilyName = SeCombo(nameof(cboFamilyName), cboFamilyName_SelectedIndexChanged, null);
            cboGender = SeCombo(nameof(cboGender), cboGender_SelectedIndexChanged, null);
            cboSkin = SeCombo(nameof(cboSkin), null, cboSkin_Enter, cboSkin_Leave);
            SeGroup("Player name", SeCaption("Nationality"), cboNationality, SeCaption("Given name"), cboGivenName,
                SeCaption("Family name"), cboFamilyName, SeCaption("Gender"), cboGender, SeCaption("Face"), cboSkin,
                btnRandomGivenName = SeButton(nameof(btnRandomGivenName), "Random", btnRandomGivenName_Click));
            SeGroup("Apply name",
                btnApplyPlayerName = SeButton(nameof(btnApplyPlayerName), "Apply name", btnApplyPlayerName_Click));

            lblFaction = SeCaption("Faction");
            lblSubfaction = SeCaption("Subfaction");
            cboFaction = SeCombo(nameof(cboFaction), cboFaction_SelectedIndexChanged, cboFaction_Enter, cboFaction_Leave);
            cboSubfaction = SeCombo(nameof(cboSubfaction), cboSubfaction_SelectedIndexChanged, cboSubfaction_Enter, cboSubfaction_Leave);
            cboDivision = SeCombo(nameof(cboDivision), cboDivision_SelectedIndexChanged, cboDivision_Enter, cboDivision_Leave);
            cboUnit = SeCombo(nameof(cboUnit), cboUnit_SelectedIndexChanged, cboUnit_Enter, cboUnit_Leave);
            cboRank = SeCombo(nameof(cboRank), cboRank_SelectedIndexChanged, cboRank_Enter, cboRank_Leave);
            cboRole = SeCombo(nameof(cboRole), cboRole_SelectedIndexChanged, cboRole_Enter, cboRole_Leave);
            cboLogoCategory = SeCombo(nameof(cboLogoCategory), cboLogoCategory_SelectedIndexChanged, null);
            cboPlayerLogo = SeCombo(nameof(cboPlayerLogo), cboPlayerLogo_SelectedIndexChanged, cboPlayerLogo_Enter, cboPlayerLogo_Leave);
            SeGroup("Company", lblFaction, cboFaction, lblSubfaction, cboSubfaction, SeCaption("Division"), cboDivision,
                SeCaption("Unit"), cboUnit, btnApplyFaction = SeButton(nameof(btnApplyFaction), "Apply company", btnApplyFaction_Click));
            SeGroup("Profile", SeCaption("Brand"), cboRank, SeCaption("Map"), cboRole, SeCaption("Logo category"), cboLogoCategory,
                SeCaption("Logo"), cboPlayerLogo, btnRandomPlayerLogo = SeButton(nameof(btnRandomPlayerLogo), "Random logo", btnRandomPlayerLogo_Click));

            // Fleet.
            lblLocation = SeCaption("Country");
            lblBusinessCenter = SeCaption("City");
            cboLocation = SeCombo(nameof(cboLocation), cboLocation_SelectedIndexChanged, cboLocation_Enter, cboLocation_Leave);
            cboBusinessCenter = SeCombo(nameof(cboBusinessCenter), cboBusinessCenter_SelectedIndexChanged, cboBusinessCenter_Enter, cboBusinessCenter_Leave);
            cboBase = SeCombo(nameof(cboBase), cboBase_SelectedIndexChanged, cboBase_Enter, cboBase_Leave);
            cboTrailer = SeCombo(nameof(cboTrailer), cboTrailer_SelectedIndexChanged, cboTrailer_Enter, cboTrailer_Leave);
            cboTrailerBodyType = SeCombo(nameof(cboTrailerBodyType), null, cboTrailerBodyType_Enter, cboTrailerBodyType_Leave);
            txtTrailerBodyTypeName = new TextBox { Name = nameof(txtTrailerBodyTypeName), Width = 150, ReadOnly = true };
            SeGroup("Trailers and trucks", lblLocation, cboLocation, lblBusinessCenter, cboBusinessCenter, SeCaption("Company"), cboBase,
                SeCaption("Trailer"), cboTrailer);
            SeGroup("Fleet", SeCaption("Body"), cboTrailerBodyType, txtTrailerBodyTypeName,
                btnAddTrailer = SeButton(nameof(btnAddTrailer), "Add trailer", btnAddTrailer_Click),
                btnRemoveTrailer = SeButton(nameof(btnRemoveTrailer), "Remove trailer", btnRemoveTrailer_Click),
                btnEditCargoWeight = SeButton(nameof(btnEditCargoWeight), "Cargo weight...", (sender, e) => EditCargoWeight()),
                btnAddTruck = SeButton(nameof(btnAddTruck), "Add truck", btnAddTruck_Click),
                btnRemoveTruck = SeButton(nameof(btnRemoveTruck), "Remove truck", btnRemoveTruck_Click));

            // Convoy tools.
            cboConvoyType = SeCombo(nameof(cboConvoyType), cboConvoyType_SelectedIndexChanged, cboConvoyType_Enter, cboConvoyType_Leave);
            cboConvoySize = SeCombo(nameof(cboConvoySize), cboConvoySize_SelectedIndexChanged, cboConvoySize_Enter, cboConvoySize_Leave);
            cboConvoyLocation = SeCombo(nameof(cboConvoyLocation), cboConvoyLocation_SelectedIndexChanged, null);
            SeGroup("Convoy", SeCaption("Type"), cboConvoyType, SeCaption("Size"), cboConvoySize, SeCaption("Meeting point"), cboConvoyLocation,
                btnApplyConvoy = SeButton(nameof(btnApplyConvoy), "Move to meeting point", btnApplyConvoy_Click));
            SeGroup("Position",
                btnSaveConvoy = SeButton(nameof(btnSaveConvoy), "Save position", btnSaveConvoy_Click),
                btnLoadConvoy = SeButton(nameof(btnLoadConvoy), "Load position", btnLoadConvoy_Click),
                btnExportConvoy = SeButton(nameof(btnExportConvoy), "Copy GPS code", btnExportConvoy_Click),
                btnImportConvoy = SeButton(nameof(btnImportConvoy), "Paste GPS code", btnImportConvoy_Click));

            tbpSaveEditor.Controls.Add(flpSaveEditor);
            tbpSaveEditor.Controls.Add(mnsMainMenu);
            tbcMain.Controls.Add(tbpSaveEditor);
        }

        private static ToolStripMenuItem SeMenu(string name, string text, EventHandler click, params ToolStripItem[] items)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text) { Name = name };
            if (click != null)
            {
                item.Click += click;
            }
            item.DropDownItems.AddRange(items);
            return item;
        }

        private static Button SeButton(string name, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private static Label SeCaption(string text)
        {
            return new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left, Padding = new Padding(0, 6, 0, 0) };
        }

        private ComboBox SeCombo(string name, EventHandler selectedIndexChanged, EventHandler enter, EventHandler leave = null)
        {
            ComboBox comboBox = new ComboBox { Name = name, Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
            if (selectedIndexChanged != null)
            {
                comboBox.SelectedIndexChanged += selectedIndexChanged;
            }
            if (enter != null)
            {
                comboBox.Enter += enter;
            }
            if (leave != null)
            {
                comboBox.Leave += leave;
            }
            return comboBox;
        }

        private void SeGroup(string text, params Control[] controls)
        {
            GroupBox groupBox = new GroupBox { Text = text };
            FlowLayoutPanel flow = new FlowLayoutPanel { Location = new Point(6, 18), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            flow.Controls.AddRange(controls);
            groupBox.Controls.Add(flow);
            FitGroup(flow);
            flpSaveEditor.Controls.Add(groupBox);
        }

        /// <summary>Sizes a group to its row of controls (a GroupBox does not follow its content under Mono).</summary>
        private static void FitGroup(Control flow)
        {
            flow.Parent.Size = new Size(flow.PreferredSize.Width + 40, flow.PreferredSize.Height + 26);
        }
    }
}
