using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Game.ModManagement;
using Models;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>
    /// Save editor: game, profiles and saves, reading and writing game.sii, profile menu and backups.
    /// </summary>
    public partial class frmMainForm
    {
        /// <summary>The shared user state (the Models UserData held in `userData`) under the name frmMainForm.cs uses.</summary>
        internal static class Globals
        {
            /// <summary>
            /// A nested static class can reach only static members, so `userData`, and the state
            /// behind these properties, is shared by every instance of the form.
            /// </summary>
            public static SaveGamesData UserGameSavesData => userData.UserGameSavesData;
            public static GameProfilesData UserGameProfilesData => userData.UserGameProfilesData;
            public static SelectedGame UserGameSelected => userData.UserGameSelected;
        }

        private InstallationConfig UserConfiguration => userData.UserConfiguration;
        private SaveGamesData UserGameSavesData => userData.UserGameSavesData;
        private GameProfilesData UserGameProfilesData => userData.UserGameProfilesData;
        private SelectedGame UserGameSelected => userData.UserGameSelected;

        private int previousIndex;
        private ComponentResourceManager resourceManager;
        private readonly Random random = new Random();
        private readonly ProfileService profileService = new ProfileService();

        /// <summary>Line break of the save read, written back as it was.</summary>
        private string saveFileNewLine = "\n";

        /// <summary>The profile chosen in cboProfiles, kept for jobs that run off the UI thread.</summary>
        private string selectedProfilePath = string.Empty;

        #region Game, profiles and saves

        /// <summary>Fills the lists and selects the stored game, which loads its profiles.</summary>
        private void LoadGameData()
        {
            LoadSkillImages();
            FillColorChecksComboBox();
            FillNextLevelColorComboBox();
            FillDataLists();
            SubscribeChecksGridEvents();

            // Setting Checked to the value it already has raises no CheckedChanged, so an already
            // checked radio is selected by a direct call. Otherwise, setting Checked raises
            // CheckedChanged.
            RadioButton gameRadio = Settings.Default.GameCodeSelected == StringDefinitions.GameId2 ? rbAts : rbEts2;
            if (gameRadio.Checked)
            {
                SelectGame(gameRadio);
            }
            else
            {
                gameRadio.Checked = true;
            }
        }

        private void SelectGame(RadioButton gameRadio)
        {
            // The radio being unchecked raises CheckedChanged too; only the checked one loads a
            // game.
            if (!gameRadio.Checked)
            {
                return;
            }

            // The radio's Tag must hold the game code, since a null Tag throws here.
            string gameCode = gameRadio.Tag.ToString();
            UserGameSelected.GameCode = gameCode;
            UserGameSelected.GameName = Configuration.GameName(gameCode);
            UserGameSelected.ProcessName = Configuration.ProcessName(gameCode);
            UserGameSelected.GameHomeDirPath = GameFolder();
            Settings.Default.GameCodeSelected = gameCode;

            // The save and the stored selections are cleared before the new game's profiles load.
            ClearFormData(true, 0);
            LoadProfiles(false);
        }

        /// <summary>The game's folder of profiles: under the home folder set in the settings, or under Documents.</summary>
        private string GameFolder()
        {
            string home = frmModDownloader.GetGamesHomeFolder(UserGameSelected.GameName);
            if (string.IsNullOrEmpty(home))
            {
                home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            return profileService.GetProfileFilePath(UserGameSelected.GameName, true, home);
        }

        private string ProfilesFolder()
        {
            return Path.Combine(GameFolder(), SiiText.ProfilesFolder);
        }

        private void LoadProfiles(bool keepSelection)
        {
            string gameFolder = GameFolder();
            // A missing folder gives an empty table with the path and name columns, so the combo
            // still binds and the row count is 0.
            DataTable profiles = Directory.Exists(gameFolder) ? profileService.LoadDataTable(gameFolder) : null;
            profiles = profiles ?? NewListTable();

            UserGameProfilesData.LocalProfilesList = profiles;
            if (UserGameSelected.GameCode == StringDefinitions.GameId2)
            {
                UserGameProfilesData.HasProfilesInATS = profiles.Rows.Count > 0;
            }
            else
            {
                UserGameProfilesData.HasProfilesInETS2 = profiles.Rows.Count > 0;
            }

            string previous = keepSelection ? selectedProfilePath : null;
            // The handler is off while rebinding, so the binding does not load saves on its own.
            // The earlier choice is put back by its path.
            cboProfiles.SelectedIndexChanged -= cboProfiles_SelectedIndexChanged;
            BindList(cboProfiles, profiles);
            if (!string.IsNullOrEmpty(previous))
            {
                cboProfiles.SelectedValue = previous;
            }
            cboProfiles.SelectedIndexChanged += cboProfiles_SelectedIndexChanged;

            LoadSaveFiles(keepSelection);
        }

        private void LoadSaveFiles(bool keepSelection)
        {
            if (!keepSelection && RestoreProfileAndSaveSelection())
            {
                return;
            }

            selectedProfilePath = cboProfiles.SelectedValue?.ToString() ?? string.Empty;
            UserGameProfilesData.ProfileSelectedPath = selectedProfilePath;
            UserGameProfilesData.ProfileName = cboProfiles.SelectedValue == null ? string.Empty : cboProfiles.Text;
            // The profile's database: a file in the program's databases folder, per game and profile folder.
            UserGameProfilesData.ProfileDataBasePath = selectedProfilePath.Length == 0 ? string.Empty
                : Path.Combine(a.bq.bct(), UserGameSelected.GameCode + "_" + Path.GetFileName(selectedProfilePath) + ".db");
            UserGameProfilesData.MeasureUnits = UserGameProfilesData.MeasureUnits ?? new MeasureUnits();

            DataTable saves = selectedProfilePath.Length > 0 ? profileService.LoadDataTable(selectedProfilePath) : null;
            saves = saves ?? NewListTable();
            UserGameProfilesData.SaveFilesList = saves;
            // May be null; LoadPlayerProfile then starts from a new ProfileData.
            UserGameProfilesData.ProfileFileData = selectedProfilePath.Length > 0 ? profileService.LoadProfileRecord(selectedProfilePath) : null;

            string previous = keepSelection ? UserGameSavesData.SaveFileSelectedPath : null;
            cboSaves.SelectedIndexChanged -= cboSaves_SelectedIndexChanged;
            BindList(cboSaves, saves);
            if (!string.IsNullOrEmpty(previous))
            {
                cboSaves.SelectedValue = previous;
            }
            cboSaves.SelectedIndexChanged += cboSaves_SelectedIndexChanged;

            LoadSaveFile();
        }

        /// <summary>A new save was chosen: asks before leaving a save already read, then shows the choice.</summary>
        private void LoadSaveFile()
        {
            // The question is asked only when a save is read and a different save is chosen.
            if (UserGameSavesData.SaveFile != null && UserGameSavesData.SaveFileSelectedPath != cboSaves.SelectedValue?.ToString()
                && RestoreProfileAndSaveSelection())
            {
                return;
            }

            btnReadSave.Enabled = cboSaves.SelectedValue != null;
            SetStatusMessage(cboSaves.SelectedValue == null ? string.Empty : cboProfiles.Text + " - " + cboSaves.Text);
        }

        private static DataTable NewListTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add(ProfileService.PathColumn, typeof(string));
            table.Columns.Add(ProfileService.NameColumn, typeof(string));
            return table;
        }

        private static void BindList(ComboBox comboBox, DataTable table)
        {
            comboBox.DataSource = null;
            comboBox.DisplayMember = ProfileService.NameColumn;
            comboBox.ValueMember = ProfileService.PathColumn;
            comboBox.DataSource = table;
        }

        private void ResetSelections()
        {
            UserGameProfilesData.ProfileSelectedPath = string.Empty;
            UserGameSavesData.SaveFileSelectedPath = string.Empty;
        }

        #endregion

        #region Read, write, decrypt

        private string SelectedSaveFolder()
        {
            return cboSaves.SelectedValue?.ToString() ?? string.Empty;
        }

        /// <summary>Reads the chosen save's game.sii (text) into its lines and values.</summary>
        private void ReadSaveFile()
        {
            try
            {
                string saveFolder = SelectedSaveFolder();
                string path = Path.Combine(saveFolder, SiiText.GameFile);
                if (saveFolder.Length == 0 || !File.Exists(path))
                {
                    MessageBox.Show(frmMainMessages.MainFormSaveFileNotFound, SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!SaveFileLines.IsTextSave(path))
                {
                    MessageBox.Show(frmMainMessages.MainFormSaveFileEncrypted, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The game's save format is told, and the developer tools are offered to change it.
                    using (frmDeveloperTools developerTools = DeveloperTools())
                    {
                        developerTools?.SaveFile();
                    }
                    return;
                }

                // The line break found is kept in saveFileNewLine and used again by WriteSaveFile.
                List<string> lines = SaveFileLines.Read(path, out saveFileNewLine);
                // SaveFileLines keeps the lines as read; SaveFileEditable is the list every edit
                // changes in place, and the one the values are parsed from.
                UserGameSavesData.SaveFile = new SaveFile
                {
                    SaveFilePath = path,
                    SaveFileLines = lines.ToArray(),
                    SaveFileEditable = lines,
                    SaveFileData = ParseSaveGame(lines)
                };
                UserGameSavesData.SaveFileSelectedPath = saveFolder;
                UserGameSavesData.HasChangesReported = false;
                UserGameProfilesData.ProfileSelectedPath = selectedProfilePath;
                UserGameProfilesData.ProfileSelectedCode = Path.GetFileName(selectedProfilePath);

                ShowSaveData();
                SetStatusMessage(SharedStatusMessages.StatusSaveFileRead + cboSaves.Text);
            }
            catch (Exception exception)
            {
                HandleExceptions(exception.Message);
            }
        }

        /// <summary>Shows the values of the save read in the editor's controls.</summary>
        private void ShowSaveData()
        {
            RefreshPlayerData();
            // The shown money is the stored money times ProfileCurrency, rounded half to even. For
            // example, 12,345 × 0.9 = 11,110.5 shows 11110.
            txtMoneyAccount.Text = ((int)Math.Round(UserGameSavesData.SaveFile.SaveFileData.MoneyAccount * UserGameProfilesData.MeasureUnits.ProfileCurrency)).ToString();
            // The body type's name is the workbook's, when its BodyTypes sheet lists the save's body type.
            cboTrailerBodyType.SelectedValue = UserGameSavesData.SaveFile.SaveFileData.MyTrailerBodyType;
            // The name is kept only when the combo actually selected the save's body type. An
            // unlisted value leaves SelectedValue different, so the name is null.
            UserGameSavesData.SaveFile.SaveFileData.MyTrailerBodyTypeName = cboTrailerBodyType.SelectedValue?.ToString() == UserGameSavesData.SaveFile.SaveFileData.MyTrailerBodyType ? cboTrailerBodyType.Text : null;
            FillTrailerBodyTypeName();
            FillChecksGrid();
        }

        /// <summary>Writes the save back: the values edited go into their lines, other lines stay as read.</summary>
        private void WriteSaveFile()
        {
            if (UserGameSavesData.SaveFile == null)
            {
                MessageBox.Show(frmMainMessages.MainFormSaveFileNotRead, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The values held in SaveFileData are put into the lines before writing.
                // Afterwards the snapshot matches what was written and no section counts as
                // edited.
                CommitSaveData();
                SaveFileLines.Write(UserGameSavesData.SaveFile.SaveFilePath, UserGameSavesData.SaveFile.SaveFileEditable, saveFileNewLine);
                UserGameSavesData.SaveFile.SaveFileLines = UserGameSavesData.SaveFile.SaveFileEditable.ToArray();
                UserGameSavesData.SaveFile.EditedSections.Clear();
                UserGameSavesData.HasChangesReported = false;
                SetStatusMessage(SharedStatusMessages.StatusSaveFileWritten + cboSaves.Text);
            }
            catch (Exception exception)
            {
                HandleExceptions(exception.Message);
            }
        }

        /// <summary>Reads the save again, dropping the edits not written.</summary>
        private void ReloadSaveFile()
        {
            // Clearing first means that when the read fails, no save with unwritten edits stays
            // loaded.
            UserGameSavesData.SaveFile = null;
            ReadSaveFile();
        }

        /// <summary>A text save needs nothing; any other goes to the decrypt job of btnDecryptSaveFile_Click.</summary>
        private void DecryptSaveFile()
        {
            string path = Path.Combine(SelectedSaveFolder(), SiiText.GameFile);
            if (File.Exists(path) && SaveFileLines.IsTextSave(path))
            {
                MessageBox.Show(frmMainMessages.MainFormSaveFileReadable, SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            btnDecryptSaveFile_Click(btnDecryptSave, EventArgs.Empty);
        }

        private void ClearFormData(bool clearSelection, int progress)
        {
            UserGameSavesData.SaveFile = null;
            UserGameSavesData.HasChangesReported = false;
            if (clearSelection)
            {
                ResetSelections();
            }

            txtMoneyAccount.Text = string.Empty;
            txtEditValue.Text = string.Empty;
            txtTrailerBodyTypeName.Text = string.Empty;
            lblConvoyLevel.Text = string.Empty;
            lblSpStatus.Text = string.Empty;
            ResetSkillImages();
            tlpChecksGrid.Controls.Clear();
            pgbCircular.Value = progress;
            SetStatusMessage(string.Empty);
        }

        #endregion

        #region Save values

        /// <summary>Reads the values the editor uses, and the line of each, from the save's lines.</summary>
        private SaveGame ParseSaveGame(List<string> lines)
        {
            SaveGame save = new SaveGame();

            Tuple<int, int> bank = SaveFileLines.Units(lines, "bank").FirstOrDefault();
            Tuple<int, int> economy = SaveFileLines.Units(lines, "economy").FirstOrDefault();
            Tuple<int, int> player = SaveFileLines.Units(lines, "player").FirstOrDefault();

            int line = SaveFileLines.Find(lines, bank, StringDefinitions.MoneyKey);
            if (line >= 0)
            {
                save.LocationLines[StringDefinitions.MoneyKey] = line;
                save.MoneyAccount = Game.ModManagement.ProfileService.ParseInt(SaveFileLines.Value(lines[line]));
            }

            line = SaveFileLines.Find(lines, economy, StringDefinitions.ExperienceKey);
            if (line >= 0)
            {
                save.LocationLines[StringDefinitions.ExperienceKey] = line;
                save.ExperiencePoints = Game.ModManagement.ProfileService.ParseInt(SaveFileLines.Value(lines[line]));
            }

            foreach (string skill in StringDefinitions.LevelledSkills)
            {
                line = SaveFileLines.Find(lines, economy, skill);
                if (line >= 0)
                {
                    save.LocationLines[skill] = line;
                    // Levels are clamped to 0–6: "9" reads as 6 and "-2" as 0.
                    save.PlayerSkills[skill] = (sbyte)Math.Min(6, Math.Max(0, Game.ModManagement.ProfileService.ParseInt(SaveFileLines.Value(lines[line]))));
                }
            }

            line = SaveFileLines.Find(lines, economy, StringDefinitions.AdrKey);
            if (line >= 0)
            {
                save.LocationLines[StringDefinitions.AdrKey] = line;
                // The ADR value is a bit mask shown as six checks, one per bit. For example, 5
                // (binary 101) checks bits 0 and 2. CommitSaveData writes back only bits 0–5.
                int adr = Game.ModManagement.ProfileService.ParseInt(SaveFileLines.Value(lines[line]));
                for (int bit = 0; bit < 6; bit++)
                {
                    save.PlayerAdrSkills[StringDefinitions.AdrCheckPrefix + bit] = (adr & (1 << bit)) != 0;
                }
            }

            if (economy != null)
            {
                save.VisitedCities = SaveFileLines.Array(lines, economy, StringDefinitions.VisitedCitiesKey);
                // The city is the text after the first '.' of each garage entry ("x.y" gives "y";
                // an entry without a dot is kept whole). Union removes duplicates, and the list is
                // sorted.
                save.SaveCities = SaveFileLines.Array(lines, economy, StringDefinitions.GaragesKey)
                    .Select(garage => garage.Substring(garage.IndexOf('.') + 1)).Union(save.VisitedCities).OrderBy(city => city).ToList();
            }

            foreach (string key in new[] { StringDefinitions.TruckGPSLabel, StringDefinitions.AssignedTrailerGPSLabel, StringDefinitions.SlaveTrailersKey })
            {
                line = SaveFileLines.Find(lines, player, key);
                if (line >= 0)
                {
                    save.LocationLines[key] = line;
                }
            }

            if (player != null)
            {
                save.TruckPlacement = ValueAt(lines, save.LocationLines, StringDefinitions.TruckGPSLabel);
                save.TrailerPlacement = ValueAt(lines, save.LocationLines, StringDefinitions.AssignedTrailerGPSLabel);
                // Math.Max keeps the index in range when Find reports the key as missing.
                save.AssignedTrailerConnected = SaveFileLines.Value(lines[Math.Max(0, SaveFileLines.Find(lines, player, StringDefinitions.TrailerConnectedKey))]) == "true";
                save.SlaveTrailersPlacements = SaveFileLines.Array(lines, player, StringDefinitions.SlaveTrailersKey);
                save.SlaveTrailerPlacementQuantity = save.SlaveTrailersPlacements.Count;
                if (save.SlaveTrailerPlacementQuantity > 0)
                {
                    // The elements follow the count line. For example, a count line at 120 with 2
                    // trailers gives 121 and 122.
                    save.LocationLines[StringDefinitions.FirstSlaveTrailerGPSLabel] = save.LocationLines[StringDefinitions.SlaveTrailersKey] + 1;
                    save.LocationLines[StringDefinitions.LastSlaveTrailerGPSLabel] = save.LocationLines[StringDefinitions.SlaveTrailersKey] + save.SlaveTrailerPlacementQuantity;
                }

                // The body type of the trailer in use, from its trailer definition unit when the save holds it.
                int trailerLine = SaveFileLines.Find(lines, player, StringDefinitions.AssignedTrailerKey);
                // The assigned trailer names a unit, and that unit's definition names another. The
                // body type falls back to the definition's name, or to empty when there is no
                // definition.
                Tuple<int, int> trailer = trailerLine < 0 ? null : SaveFileLines.Unit(lines, SaveFileLines.Value(lines[trailerLine]));
                int definitionLine = SaveFileLines.Find(lines, trailer, StringDefinitions.TrailerDefinitionKey);
                Tuple<int, int> definition = definitionLine < 0 ? null : SaveFileLines.Unit(lines, SaveFileLines.Value(lines[definitionLine]));
                int bodyLine = SaveFileLines.Find(lines, definition, StringDefinitions.BodyTypeKey);
                save.MyTrailerBodyType = bodyLine < 0 ? (definitionLine < 0 ? string.Empty : SaveFileLines.Value(lines[definitionLine])) : SaveFileLines.Value(lines[bodyLine]);
            }

            return save;
        }

        private static string ValueAt(List<string> lines, Dictionary<string, int> locationLines, string key)
        {
            return locationLines.TryGetValue(key, out int line) ? SaveFileLines.Value(lines[line]) : string.Empty;
        }

        /// <summary>Puts the values edited (money, experience, skills) into their lines.</summary>
        private void CommitSaveData()
        {
            SaveGame data = UserGameSavesData.SaveFile.SaveFileData;
            List<string> lines = UserGameSavesData.SaveFile.SaveFileEditable;

            // InvariantCulture keeps out group separators and locale-specific signs.
            SetLine(lines, data, StringDefinitions.MoneyKey, data.MoneyAccount.ToString(CultureInfo.InvariantCulture));
            SetLine(lines, data, StringDefinitions.ExperienceKey, data.ExperiencePoints.ToString(CultureInfo.InvariantCulture));
            foreach (KeyValuePair<string, sbyte> skill in data.PlayerSkills)
            {
                SetLine(lines, data, skill.Key, skill.Value.ToString(CultureInfo.InvariantCulture));
            }

            // ADR is written only when it was read. SetLine also writes only keys that were found
            // during parsing, so no line is ever added.
            if (data.PlayerAdrSkills.Count > 0)
            {
                int adr = 0;
                for (int bit = 0; bit < 6; bit++)
                {
                    if (data.PlayerAdrSkills.TryGetValue(StringDefinitions.AdrCheckPrefix + bit, out bool isSet) && isSet)
                    {
                        adr |= 1 << bit;
                    }
                }
                SetLine(lines, data, StringDefinitions.AdrKey, adr.ToString(CultureInfo.InvariantCulture));
            }
        }

        private static void SetLine(List<string> lines, SaveGame data, string key, string value)
        {
            if (data.LocationLines.TryGetValue(key, out int line))
            {
                lines[line] = SaveFileLines.WithValue(lines[line], value);
            }
        }

        /// <summary>After an edit that adds or removes lines (values committed first), the values and their lines are read again.</summary>
        private void ReparseSaveData()
        {
            // The skill point counters are not stored in the lines, so they are carried over.
            SaveGame old = UserGameSavesData.SaveFile.SaveFileData;
            SaveGame data = ParseSaveGame(UserGameSavesData.SaveFile.SaveFileEditable);
            data.SkillPointsEarned = old.SkillPointsEarned;
            data.SkillPointsUsed = old.SkillPointsUsed;
            UserGameSavesData.SaveFile.SaveFileData = data;
        }

        /// <summary>Marks a section of the save as edited.</summary>
        private void MarkEdited(string section)
        {
            if (!UserGameSavesData.SaveFile.EditedSections.Contains(section))
            {
                UserGameSavesData.SaveFile.EditedSections.Add(section);
            }
            UserGameSavesData.HasChangesReported = true;
        }

        /// <summary>True when a save is read; otherwise says so.</summary>
        private bool IsSaveRead()
        {
            if (UserGameSavesData.SaveFile?.SaveFileData == null)
            {
                MessageBox.Show(frmMainMessages.MainFormSaveFileNotRead, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        #endregion

        #region Profiles menu

        private string SelectedProfileFolder()
        {
            if (string.IsNullOrEmpty(selectedProfilePath) || !Directory.Exists(selectedProfilePath))
            {
                MessageBox.Show(frmMainMessages.MainFormProfileNotSelected, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return selectedProfilePath;
        }

        private void OpenFolder(string folder)
        {
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
            {
                Process.Start(folder);
            }
        }

        private void OpenSavesFolder()
        {
            OpenFolder(SelectedProfileFolder() == null ? null : Path.Combine(selectedProfilePath, SiiText.SavesFolder));
        }

        private void OpenProfilesFolder()
        {
            OpenFolder(ProfilesFolder());
        }

        private void OpenGameFolder()
        {
            OpenFolder(GameFolder());
        }

        private void OpenBackupsFolder()
        {
            // The folder is created first so it can be opened even before any backup exists.
            Directory.CreateDirectory(BackupsFolder());
            OpenFolder(BackupsFolder());
        }

        private void ImportProfile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = StringDefinitions.ZipFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ImportProfile(dialog.FileName);
                }
            }
        }

        /// <summary>Puts the profile folder held in a zip (as ExportProfile makes it) into the profiles folder.</summary>
        private void ImportProfile(string zipPath)
        {
            try
            {
                string profilesFolder = ProfilesFolder();
                using (ZipArchive archive = ZipFile.OpenRead(zipPath))
                {
                    // The profile folder's name is the first path part of the first entry
                    // ("ABC/profile.sii" gives "ABC"). An empty zip, or a folder already present,
                    // is refused rather than merged.
                    string folderName = archive.Entries.Select(entry => entry.FullName.Replace('\\', '/').Split('/')[0]).FirstOrDefault();
                    string target = Path.Combine(profilesFolder, folderName ?? string.Empty);
                    if (string.IsNullOrEmpty(folderName) || Directory.Exists(target))
                    {
                        MessageBox.Show(frmMainMessages.MainFormProfileExists, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    Directory.CreateDirectory(profilesFolder);
                    // The zip is extracted into the profiles folder, not into the target, because
                    // its entries already start with the folder name.
                    archive.ExtractToDirectory(profilesFolder);
                }
                LoadProfiles(true);
            }
            catch (Exception exception)
            {
                HandleExceptions(exception.Message);
            }
        }

        private void ExportProfile()
        {
            if (SelectedProfileFolder() == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = StringDefinitions.ZipFilter, FileName = cboProfiles.Text + ".zip" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ExportProfile(dialog.FileName);
                }
            }
        }

        /// <summary>Zips the selected profile's folder (the folder itself at the zip's root).</summary>
        private void ExportProfile(string zipPath)
        {
            try
            {
                if (SelectedProfileFolder() == null)
                {
                    return;
                }
                // Deleting a missing file does not throw, and CreateFromDirectory throws if the
                // zip already exists.
                File.Delete(zipPath);
                // includeBaseDirectory puts the profile folder at the zip's root, as ImportProfile
                // expects.
                ZipFile.CreateFromDirectory(selectedProfilePath, zipPath, CompressionLevel.Optimal, true);
                SetStatusMessage(zipPath);
            }
            catch (Exception exception)
            {
                HandleExceptions(exception.Message);
            }
        }

        /// <summary>Opens the profile tools, whose copy job copies the profile under a new name.</summary>
        private void CopyProfile()
        {
            if (SelectedProfileFolder() == null)
            {
                return;
            }
            GameProfilesData profile = new GameProfilesData { ProfileName = cboProfiles.Text, ProfileSelectedPath = selectedProfilePath };
            using (frmProfileTools profileTools = new frmProfileTools(UserGameSelected, profile))
            {
                if (profileTools.ShowDialog(this) == DialogResult.OK)
                {
                    LoadProfiles(true);
                }
            }
        }

        private void RenameProfile()
        {
            if (SelectedProfileFolder() == null)
            {
                return;
            }
            string newName = PromptText(frmMainMessages.MainFormProfileNewName, cboProfiles.Text);
            if (!string.IsNullOrWhiteSpace(newName))
            {
                RenameProfile(newName.Trim());
            }
        }

        /// <summary>Renames the profile: its folder (named by the name in hex, as the game names it) and its profile_name.</summary>
        private void RenameProfile(string newName)
        {
            try
            {
                string target = Path.Combine(Path.GetDirectoryName(selectedProfilePath), SiiText.EncodeFolderName(newName));
                if (Directory.Exists(target))
                {
                    MessageBox.Show(frmMainMessages.MainFormProfileExists, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The folder is moved before the name is written, so SetProfileName edits the
                // moved file. The field is updated so LoadProfiles(true) selects it again.
                Directory.Move(selectedProfilePath, target);
                SetProfileName(target, newName);
                selectedProfilePath = target;
                LoadProfiles(true);
            }
            catch (Exception exception)
            {
                HandleExceptions(exception.Message);
            }
        }

        private void DeleteProfile()
        {
            if (SelectedProfileFolder() == null)
            {
                return;
            }
            if (MessageBox.Show(frmMainMessages.MainFormProfileDeleteConfirm + cboProfiles.Text, SharedMessages.TitleWarning,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Directory.Delete(selectedProfilePath, true);
                // The form is cleared only when the deleted profile is the one whose save is
                // loaded.
                if (UserGameProfilesData.ProfileSelectedPath == selectedProfilePath)
                {
                    ClearFormData(true, 0);
                }
                LoadProfiles(false);
            }
        }

        /// <summary>Writes the profile's new name into its profile.sii.</summary>
        internal static void SetProfileName(string profileFolder, string name)
        {
            string path = Path.Combine(profileFolder, SiiText.ProfileFile);
            if (File.Exists(path) && SaveFileLines.IsTextSave(path))
            {
                List<string> lines = SaveFileLines.Read(path, out string newLine);
                int line = SaveFileLines.Find(lines, SaveFileLines.Units(lines, StringDefinitions.ProfileUnit).FirstOrDefault(), StringDefinitions.ProfileNameKey);
                if (line >= 0)
                {
                    lines[line] = SaveFileLines.WithValue(lines[line], SiiText.Quote(name));
                    SaveFileLines.Write(path, lines, newLine);
                }
            }
        }

        /// <summary>Asks for one line of text; null when cancelled.</summary>
        private string PromptText(string caption, string text)
        {
            using (Form prompt = new Form { Text = caption, Width = 360, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                TextBox textBox = new TextBox { Text = text, Left = 10, Top = 10, Width = 320 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 250, Top = 45 };
                prompt.Controls.AddRange(new Control[] { textBox, ok });
                prompt.AcceptButton = ok;
                // Closing the window returns null. OK with an empty box returns "", which callers
                // reject.
                return prompt.ShowDialog(this) == DialogResult.OK ? textBox.Text : null;
            }
        }

        #endregion

        #region Backups

        /// <summary>The backups folder of the selected game (setting, under local application data unless rooted).</summary>
        private string BackupsFolder()
        {
            string folder = Settings.Default.SaveEditorBackupsFolder;
            if (!Path.IsPathRooted(folder))
            {
                // A relative setting is placed under local application data, with one subfolder
                // per game code.
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), folder);
            }
            return Path.Combine(folder, UserGameSelected.GameCode);
        }

        /// <summary>Zips the selected profile into the backups folder, reporting progress per file.</summary>
        private void CreateBackup(IProgress<int> progress)
        {
            string profileFolder = selectedProfilePath;
            if (string.IsNullOrEmpty(profileFolder) || !Directory.Exists(profileFolder))
            {
                return;
            }

            UserConfiguration.SaveBackupEnabled = true;
            try
            {
                string backupsFolder = BackupsFolder();
                Directory.CreateDirectory(backupsFolder);
                // A zip with the same name already present makes ZipArchiveMode.Create fail, and
                // the error is only logged.
                string zipPath = Path.Combine(backupsFolder, Path.GetFileName(profileFolder) + "_" + DateTime.Now.ToString(StringDefinitions.BackupDateFormat, CultureInfo.InvariantCulture) + ".zip");
                string root = Path.GetDirectoryName(profileFolder);
                string[] files = Directory.GetFiles(profileFolder, "*", SearchOption.AllDirectories);

                using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Entry names are relative to the profiles folder, so the profile folder
                        // is the zip's root. For example, "p/ABC/x.sii" under root "p" gives
                        // "ABC/x.sii".
                        archive.CreateEntryFromFile(files[i], files[i].Substring(root.Length + 1).Replace('\\', '/'));
                        // Percent done after each file: 3 of 8 files reports 37.
                        progress?.Report((i + 1) * 100 / files.Length);
                    }
                }
                // 100 is also reported for an empty folder, where the loop never runs and nothing
                // is divided.
                progress?.Report(100);
            }
            catch (Exception exception)
            {
                // Errors are logged without a message box, since this may run off the window's
                // thread.
                ActionsLog.WriteExceptionLog(exception.Message);
            }
            finally
            {
                // Cleared on the window's thread, behind the progress reports queued there, which show only while it is set.
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)(() => UserConfiguration.SaveBackupEnabled = false));
                }
                else
                {
                    UserConfiguration.SaveBackupEnabled = false;
                }
            }
        }

        private void RestoreBackup()
        {
            Directory.CreateDirectory(BackupsFolder());
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = StringDefinitions.ZipFilter, InitialDirectory = BackupsFolder() })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    RestoreBackup(dialog.FileName);
                }
            }
        }

        /// <summary>Puts a backup's profile back in the profiles folder, replacing the folder of the same name.</summary>
        private void RestoreBackup(string zipPath)
        {
            if (MessageBox.Show(frmMainMessages.MainFormRestoreBackupConfirm, SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                string profilesFolder = ProfilesFolder();
                using (ZipArchive archive = ZipFile.OpenRead(zipPath))
                {
                    // First throws on an empty zip, and the catch below reports it. The old folder
                    // is deleted before extraction so no stale files remain.
                    string folderName = archive.Entries.Select(entry => entry.FullName.Replace('\\', '/').Split('/')[0]).First();
                    string target = Path.Combine(profilesFolder, folderName);
                    if (Directory.Exists(target))
                    {
                        Directory.Delete(target, true);
                    }
                    archive.ExtractToDirectory(profilesFolder);
                }
                // The loaded save may have been replaced on disk, so it is dropped.
                ClearFormData(true, 0);
                LoadProfiles(true);
            }
            catch (Exception exception)
            {
                HandleExceptions(exception.Message);
            }
        }

        private DialogResult ShowBackupInProgressMessage(string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(UserConfiguration.SaveUploadEnabled ? frmMainMessages.UploadingBackup : frmMainMessages.CreatingBackup,
                caption, buttons, MessageBoxIcon.Information);
        }

        #endregion

        #region Status, language, help

        private void SetStatusMessage(string message)
        {
            lblStatus.Text = message ?? string.Empty;
        }

        private void HandleExceptions(string message)
        {
            ActionsLog.WriteExceptionLog(message);
            MessageBox.Show(message, SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Sets the UI culture to the language setting (the default culture when empty).</summary>
        private void ApplyLanguage()
        {
            // An unknown culture name throws CultureNotFoundException.
            CultureInfo culture = string.IsNullOrEmpty(Settings.Default.Language) ? CultureInfo.InstalledUICulture : CultureInfo.GetCultureInfo(Settings.Default.Language);
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            UpdateSkillDescriptions();
            UpdateStatusTexts();
        }

        private void ApplyResources(Control control, CultureInfo culture)
        {
            resourceManager.ApplyResources(control, control.Name, culture);
            foreach (Control child in control.Controls)
            {
                ApplyResources(child, culture);
            }
        }

        private void ApplyResources(ToolStripItemCollection items, CultureInfo culture)
        {
            foreach (ToolStripItem item in items)
            {
                resourceManager.ApplyResources(item, item.Name, culture);
                if (item is ToolStripMenuItem menuItem)
                {
                    ApplyResources(menuItem.DropDownItems, culture);
                }
            }
        }

        /// <summary>The skill captions name each skill of the save.</summary>
        private void UpdateSkillDescriptions()
        {
            foreach (Control control in tlpSkills.Controls)
            {
                // Only labels whose current text is a key of SkillNames are renamed.
                if (control is Label label && TabsProfileMessages.SkillNames.TryGetValue(label.Text, out string name))
                {
                    label.Text = name;
                }
            }
        }

        private void UpdateStatusTexts()
        {
            if (UserGameSavesData.SaveFile != null)
            {
                ShowSkillPoints();
            }
        }

        private void ShowHelp()
        {
            MyWebBrowser.StartAsync(Settings.Default.WebServicesUrl + Settings.Default.SaveEditorHelpPage);
        }

        private void ShowChangeLog()
        {
            MyWebBrowser.StartAsync(Settings.Default.WebServicesUrl + Settings.Default.SaveEditorChangeLogPage);
        }

        private void ShowDocumentation()
        {
            MyWebBrowser.StartAsync(Settings.Default.WebServicesUrl + Settings.Default.SaveEditorDocumentationPage);
        }

        #endregion
    }
}
