/*
 * Lets the user pick a source and a destination save, each through three drop-down lists (a folder
 * from the given list, one of its subfolders, then a save file in it), read both into the shared
 * _gameData list and compare their counts, then add the source's map progress into the destination
 * file and rewrite it. Changing a list only rebinds the lists below it. The Load buttons do the
 * reading, and the Migrate button does the merge. After a side is loaded, changing its selection
 * asks first: Yes clears that side, and No puts the old selection back with its handlers detached.
 * _saveFilesLoaded is set just before each display call to choose which side's labels
 * DisplaySourceSaveFileInfo fills. Helpers for a loading overlay run on a BackgroundWorker and
 * marshal control changes through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utilities;
// ReSharper disable InvertIf
// ReSharper disable ConvertIfStatementToSwitchStatement

namespace SyteZa
{
    public partial class frmMapDataMigration : Form
    {
        /// <summary>
        /// Static, so every instance of this form shares these lists, and constructing another
        /// instance replaces them.
        /// </summary>
        private static List<string> _releasedGames;
        /// <summary>
        /// Despite the names, _sources feeds cmbSourceType and _releasedGames feeds
        /// cmbDestinationType. Both are copies of the same list given to the constructor.
        /// </summary>
        private static List<string> _sources;
        /// <summary>
        /// Holds the source location's SelectedValue (a full folder path) once the source is
        /// loaded. Empty means no source is loaded, and SourcePathHasChanged then skips its prompt.
        /// </summary>
        private string _sourceType;
        /// <summary>
        /// The loaded source save file's value. It is the key used to find its entry in _gameData
        /// and the path ReadSaveFile opens.
        /// </summary>
        private string _sourcePath;
        /// <summary>
        /// Set only by SetSaveFileNames, to the last segment of the source path.
        /// </summary>
        private string _sourceSaveFile;
        private string _destinationType;
        private string _destinationPath;
        /// <summary>
        /// Built by SetSaveFileNames from the source file name, not from the destination selection.
        /// </summary>
        private string _destinationSaveFile;
        /// <summary>
        /// Side selector for DisplaySourceSaveFileInfo. True shows the source counts and false
        /// shows the destination counts. Each caller sets it just before the call.
        /// </summary>
        private bool _saveFilesLoaded;
        /// <summary>
        /// Created by LoadingStatusGeneric on the worker thread and disposed by StopLoadingStatus.
        /// </summary>
        private Panel _loadingPanel;
        /// <summary>
        /// Carries the message from LoadingStatus to LoadingStatusGeneric, which reads it on the
        /// worker thread.
        /// </summary>
        private string _backgroundMessageToDisplay;
        /// <summary>
        /// A new worker is made by each LoadingStatus call. StopLoadingStatus cancels and disposes
        /// it.
        /// </summary>
        private BackgroundWorker _loadingBackgroundWorker;
        private Models.GamePaths _gamePaths;
        /// <summary>
        /// Supplies GameCode when SetSaveFileNames builds the destination name.
        /// </summary>
        private Models.SelectedGame _selectedGame;
        /// <summary>The loaded saves, source and destination, with their map progress.</summary>
        private Models.SaveGamesData _gameData = new Models.SaveGamesData { SaveFilesList = new List<Models.SaveFile>() };

        /// <summary>
        /// Form for <see cref="frmMapDataMigration"/>
        /// </summary>
        /// <param name="gamePaths">Game paths</param>
        /// <param name="selectedGame">Game source</param>
        /// <param name="moddedGames">Modded games on the current location</param>
        public frmMapDataMigration(Models.GamePaths gamePaths, Models.SelectedGame selectedGame, List<string> moddedGames)
        {
            // Empty strings mark "nothing loaded". The prompt checks and the Migrate button's
            // enabling compare against them.
            _sourceType = string.Empty;
            _sourcePath = string.Empty;
            _sourceSaveFile = string.Empty;
            _destinationType = string.Empty;
            _destinationPath = string.Empty;
            _destinationSaveFile = string.Empty;
            _backgroundMessageToDisplay = string.Empty;
            _gamePaths = gamePaths;
            _selectedGame = selectedGame;
            // Each combo box gets its own copy. Two ComboBoxes bound to the same list object share
            // one CurrencyManager through the form's BindingContext, so picking an entry in one
            // would move the other.
            _releasedGames = moddedGames.ToList();
            _sources = moddedGames.ToList();
            // The designer wires Load and the button clicks. The combo box SelectedIndexChanged
            // handlers are attached in code later, during OnLoad.
            InitializeComponent();
        }

        #region EVENTS
        /// <summary>
        /// Triggered on form load
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void frmMapDataMigrationOnLoad(object sender, System.EventArgs e)
        {
            // Order matters here. The type lists must be bound before the type-change methods read
            // their SelectedValue to list the locations.
            SourcesComboBoxBinding();
            // At load time _sourceType and _sourcePath are empty, so the binding this triggers
            // never shows the already-read prompt.
            SourceTypeOnChange();
            DestinationTypeOnChange();
            // This repeats the binding SourceTypeOnChange just did. The remove-then-add pair at
            // the end of SourceSaveFileBinding keeps a single handler attached however often it
            // runs.
            SourceSaveFileBinding();
            DestinationSaveFileBinding();
        }

        /// <summary>
        /// Triggered when changing <paramref name="cmbSourceType"/> selected value
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void SourceTypeOnChange(object sender, System.EventArgs e)
        {
            // The event wrapper delegates to the parameterless overload so OnLoad can run the same
            // logic without event arguments.
            SourceTypeOnChange();
        }

        /// <summary>
        /// Triggered when changing <paramref name="cmbDestinationType"/> selected value
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void DestinationTypeOnChange(object sender, System.EventArgs e)
        {
            // Same delegation as on the source side, for the destination type list.
            DestinationTypeOnChange();
        }

        /// <summary>
        /// Triggered when changing <paramref name="cmbSourceSource"/> selected value
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void SourceSourceOnChange(object sender, System.EventArgs e)
        {
            // A new location rebinds the save file list, or prompts first if a source is already
            // loaded.
            SourceSaveFileBinding();
        }

        /// <summary>
        /// Triggered when changing <paramref name="cmbDestinationSource"/> selected value
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void DestinationSourceOnChange(object sender, System.EventArgs e)
        {
            DestinationSaveFileBinding();
        }

        /// <summary>
        /// Triggered when changing <paramref name="cmbSourceSaveFile"/> selected value
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void SourceSaveFileOnChange(object sender, System.EventArgs e)
        {
            // Calls the parameterless LoadSourceData, which only prompts or restores. Reading the
            // file is left to the Load button.
            LoadSourceData();
        }

        /// <summary>
        /// Triggered when changing <paramref name="cmbDestinationSaveFile"/> selected value
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void DestinationSaveFileOnChange(object sender, System.EventArgs e)
        {
            LoadDestinationData();
        }

        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void LoadSourceData(object sender, System.EventArgs e)
        {
            // Both lists need a value. An empty location or save list makes the click do nothing.
            if (cmbSourceSource.SelectedValue == null || cmbSourceSaveFile.SelectedValue == null)
            {
                return;
            }
            // The location list's ValueMember is FullName, so _sourceType receives the folder
            // path.
            _sourceType = cmbSourceSource.SelectedValue.ToString();
            _sourcePath = cmbSourceSaveFile.SelectedValue.ToString();
            // Only the source load sets the two file names.
            SetSaveFileNames(_sourcePath);
            // Reading first puts the entry into _gameData, so the display call below can find it
            // by _sourcePath.
            ReadSaveFile(_sourcePath);
            // True makes DisplaySourceSaveFileInfo fill the source labels.
            _saveFilesLoaded = true;
            DisplaySourceSaveFileInfo();
            // Migration needs both sides loaded. Loading the source while _destinationPath is
            // empty leaves the button off, and a later destination load turns it on through its
            // own check on _sourcePath.
            btnMigrateDestination.Enabled = _destinationPath != string.Empty;
        }

        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void LoadDestinationData(object sender, System.EventArgs e)
        {
            // Same guard as the source load, for the destination lists.
            if (cmbDestinationSource.SelectedValue == null || cmbDestinationSaveFile.SelectedValue == null)
            {
                return;
            }
            _destinationType = cmbDestinationSource.SelectedValue.ToString();
            _destinationPath = cmbDestinationSaveFile.SelectedValue.ToString();
            // Unlike the source load, the destination load does not call SetSaveFileNames.
            ReadSaveFile(_destinationPath);
            // False makes DisplaySourceSaveFileInfo fill the destination labels.
            _saveFilesLoaded = false;
            DisplaySourceSaveFileInfo();
            btnMigrateDestination.Enabled = _sourcePath != string.Empty;
        }

        private void CancelOnClick(object sender, System.EventArgs e)
        {
            // Close is all the Cancel button does.
            Close();
        }

        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void MigrateData(object sender, System.EventArgs e)
        {
            // Delegates to the parameterless MigrateData, which holds the checks and the merge.
            MigrateData();
        }
        #endregion

        /// <summary>
        /// Binds sources <see cref="DropDownStyle.DropDownList"/> data source with <see cref="_sources"/> list
        /// </summary>
        private void SourcesComboBoxBinding()
        {
            // A plain string list without ValueMember, so SelectedValue is the string itself.
            // BindLocations then treats it as a folder path.
            cmbSourceType.DataSource = _sources;
            cmbDestinationType.DataSource = _releasedGames;
            // Handlers are attached after DataSource is set, so the first selection made by
            // binding does not raise them. OnLoad calls the change methods itself right after
            // this.
            cmbDestinationType.SelectedIndexChanged += DestinationTypeOnChange;
            cmbSourceType.SelectedIndexChanged += SourceTypeOnChange;
        }

        /// <summary>
        /// Binds save file <see cref="DropDownStyle.DropDownList"/> data source with it's type <see cref="ComboBox.SelectedValue"/>
        /// </summary>
        private void SourceSaveFileBinding()
        {
            // The list is rebound only when a location is selected and the earlier selection was
            // not restored. For example, if the user answers No in SourcePathHasChanged, the old
            // location and file stay selected and the list is left as it was.
            if (cmbSourceSource.SelectedValue != null && !SourcePathHasChanged())
            {
                // Members are set before DataSource so the items show the file name and
                // SelectedValue returns the file value as soon as the list is bound.
                cmbSourceSaveFile.ValueMember = Utilities.DataManipulation.SaveFileXmlTags.FileValue();
                cmbSourceSaveFile.DisplayMember = Utilities.DataManipulation.SaveFileXmlTags.FileName();
                var dataSource = new BusinessLogic.SaveFile().SaveFileByLocationDb(cmbSourceSource.SelectedValue.ToString());
                // A null result means no save files at that location. The list is emptied, its
                // text cleared and loading disabled.
                if (dataSource != null)
                {
                    // Setting DataSource can raise SelectedIndexChanged if the handler is already
                    // attached. This block only runs when _sourceType or _sourcePath is empty or
                    // was just cleared by Yes, so the handler's prompt check finds nothing loaded
                    // and does nothing.
                    cmbSourceSaveFile.DataSource = dataSource;
                    btnLoadSource.Enabled = true;
                }
                else
                {
                    cmbSourceSaveFile.DataSource = null;
                    cmbSourceSaveFile.Text = string.Empty;
                    btnLoadSource.Enabled = false;
                }
            }
            // Removing a handler that is not attached does nothing. The pair therefore leaves
            // exactly one subscription, however many times this method runs.
            cmbSourceSaveFile.SelectedIndexChanged -= SourceSaveFileOnChange;
            cmbSourceSaveFile.SelectedIndexChanged += SourceSaveFileOnChange;
        }

        /// <summary>
        /// Binds save file <see cref="DropDownStyle.DropDownList"/> data source with it's type <see cref="ComboBox.SelectedValue"/>
        /// </summary>
        private void DestinationSaveFileBinding()
        {
            // Mirrors SourceSaveFileBinding for the destination lists, with
            // DestinationPathHasChanged deciding whether to rebind.
            if (cmbDestinationSource.SelectedValue != null && !DestinationPathHasChanged())
            {
                cmbDestinationSaveFile.ValueMember = Utilities.DataManipulation.SaveFileXmlTags.FileValue();
                cmbDestinationSaveFile.DisplayMember = Utilities.DataManipulation.SaveFileXmlTags.FileName();
                // Queried with the destination location's full folder path, the value of
                // cmbDestinationSource.
                var dataSource = new BusinessLogic.SaveFile().SaveFileByLocationDb(cmbDestinationSource.SelectedValue.ToString());
                // Same rule as the source side: null empties the list, clears its text and
                // disables loading.
                if (dataSource != null)
                {
                    cmbDestinationSaveFile.DataSource = dataSource;
                    btnLoadDestination.Enabled = true;
                }
                else
                {
                    cmbDestinationSaveFile.DataSource = null;
                    cmbDestinationSaveFile.Text = string.Empty;
                    btnLoadDestination.Enabled = false;
                }
            }
            // The same remove-then-add pair keeps one destination handler attached.
            cmbDestinationSaveFile.SelectedIndexChanged -= DestinationSaveFileOnChange;
            cmbDestinationSaveFile.SelectedIndexChanged += DestinationSaveFileOnChange;
        }

        /// <summary>
        /// Checks if <see cref="_sourcePath"/> has changed
        /// </summary>
        /// <returns><see langword="true"/> if the previous selection was restored, <see langword="false"/> otherwise</returns>
        private bool SourcePathHasChanged()
        {
// ReSharper disable once InvertIf
            if (!string.IsNullOrEmpty(_sourceType) && !string.IsNullOrEmpty(_sourcePath))
            {
                // Yes clears the stored selection and the counts, disables migration and returns
                // false so the caller rebinds. No puts the previous selection back and returns
                // true so the caller skips rebinding.
                if (MessageBox.Show(SyteZa.Properties.frmMainMessages.MainFormSaveFileAlreadyRead, SyteZa.Properties.SharedMessages.TitleWarning,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    _sourceType = string.Empty;
                    _sourcePath = string.Empty;
                    // Every count label on the source side is reset to the not-found text, so no
                    // old counts stay shown after the selection is dropped.
                    lblSourceItemsDiscovered.Text = Utilities.GeneralMessages.MessageNotFounded();
                    lblSourceCitiesFound.Text = Utilities.GeneralMessages.MessageNotFounded();
                    lblSourceFlashbackFound.Text = Utilities.GeneralMessages.MessageNotFounded();
                    lblSourceCityUnlocked.Text = Utilities.GeneralMessages.MessageNotFounded();
                    lblSourceNumberOfActiveMods.Text = Utilities.GeneralMessages.MessageNotFounded();
                    sourceNumberOfModsInstalledLabel.Text = Utilities.GeneralMessages.MessageNotFounded();
                    // Migration stays off until the source is loaded again.
                    btnMigrateDestination.Enabled = false;
                    return false;
                }
                // Both handlers are detached while the earlier selection is put back. Setting
                // SelectedValue raises SelectedIndexChanged, which would run SourceSaveFileBinding
                // or LoadSourceData again, call this method and show the same prompt again. They
                // are attached again before returning true.
                cmbSourceSource.SelectedIndexChanged -= SourceSourceOnChange;
                cmbSourceSaveFile.SelectedIndexChanged -= SourceSaveFileOnChange;
                cmbSourceSource.SelectedValue = _sourceType;
                cmbSourceSaveFile.SelectedValue = _sourcePath;
                cmbSourceSource.SelectedIndexChanged += SourceSourceOnChange;
                cmbSourceSaveFile.SelectedIndexChanged += SourceSaveFileOnChange;
                return true;
            }
            // Nothing is loaded, so the method returns false and the caller rebinds without
            // asking.
            return false;
        }
    
        /// <summary>
        /// Checks if <see cref="_destinationPath"/> has changed
        /// </summary>
        /// <returns><see langword="true"/> if the previous selection was restored, <see langword="false"/> otherwise</returns>
        private bool DestinationPathHasChanged()
        {
            // Compares against string.Empty rather than IsNullOrEmpty. Both fields are only ever
            // given string.Empty or a ToString result.
            if (_destinationType != string.Empty && _destinationPath != string.Empty)
            {
                if (MessageBox.Show(SyteZa.Properties.frmMainMessages.MainFormSaveFileAlreadyRead, SyteZa.Properties.SharedMessages.TitleWarning,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Yes clears the destination selection, resets its count labels and turns
                    // migration off, mirroring the source side.
                    _destinationType = string.Empty;
                    _destinationPath = string.Empty;
                    lblDestinationItemsDiscovered.Text = Utilities.GeneralMessages.MessageNotFounded();
                    lblDestinationCitiesFound.Text = Utilities.GeneralMessages.MessageNotFounded();
                    lblDestinationFlashbackFound.Text = Utilities.GeneralMessages.MessageNotFounded();
                    lblDestinationCityUnlocked.Text = Utilities.GeneralMessages.MessageNotFounded();
                    lblDestinationNumberOfActiveMods.Text = Utilities.GeneralMessages.MessageNotFounded();
                    destinationNumberOfModsInstalledLabel.Text = Utilities.GeneralMessages.MessageNotFounded();
                    btnMigrateDestination.Enabled = false;
                    return false;
                }
                // Detached for the same reason as on the source side. Restoring SelectedValue
                // would otherwise re-enter DestinationSaveFileBinding or LoadDestinationData and
                // prompt again.
                cmbDestinationSource.SelectedIndexChanged -= DestinationSourceOnChange;
                cmbDestinationSaveFile.SelectedIndexChanged -= DestinationSaveFileOnChange;
                cmbDestinationSource.SelectedValue = _destinationType;
                cmbDestinationSaveFile.SelectedValue = _destinationPath;
                cmbDestinationSource.SelectedIndexChanged += DestinationSourceOnChange;
                cmbDestinationSaveFile.SelectedIndexChanged += DestinationSaveFileOnChange;
                return true;
            }
            // No destination loaded, so the method returns false and the caller rebinds without
            // asking.
            return false;
        }

        /// <summary>
        /// Reached from a change of the source save file list. It reads nothing and only runs the
        /// prompt, whose result is ignored here: after Yes the new file waits for the Load button,
        /// and after No the old file is selected again.
        /// </summary>
        private void LoadSourceData()
        {
            // Acts only when both the location and the save file have a selection; otherwise
            // nothing happens.
            if (cmbSourceSource.SelectedItem != null && cmbSourceSaveFile.SelectedItem != null)
            {
                SourcePathHasChanged();
            }
        }

        /// <summary>
        /// Destination counterpart, reached from a change of the destination save file list.
        /// </summary>
        private void LoadDestinationData()
        {
            if (cmbDestinationSource.SelectedItem != null && cmbDestinationSaveFile.SelectedItem != null)
            {
                DestinationPathHasChanged();
            }
        }

        /// <summary>
        /// Sets the save file name and its game path from <paramref name="saveFilePath"/>
        /// </summary>
        /// <param name="saveFilePath">Save file path</param>
        private void SetSaveFileNames(string saveFilePath)
        {
            // Called only from the source load, so both names come from the source path.
            _sourceSaveFile = Path.GetFileName(saveFilePath);
            // Path.GetFileName keeps only the last segment; for example, @"C:\Saves\slot1.sav"
            // gives "slot1.sav". The destination name is built from that source file name and
            // GameCode between the three SaveFilePath tags, not from the destination selection.
            _destinationSaveFile = string.Concat(Utilities.GeneralTags.SaveFilePathStart(), _selectedGame.GameCode, Utilities.GeneralTags.SaveFilePathMiddle(), _sourceSaveFile, Utilities.GeneralTags.SaveFilePathEnd());
        }

        /// <summary>
        /// Predicate for List.Find and FindAll. It reads _sourcePath at call time and compares with
        /// string.Equals, which is ordinal and case-sensitive, so "C:\S\game.sii" and
        /// "c:\s\game.sii" do not match.
        /// </summary>
        private bool SourceSaveFileFilter(Models.SaveFile saveFile)
        {
            return saveFile.SaveFilePath.Equals(_sourcePath);
        }

        /// <summary>
        /// Displays the info of the loaded <see cref="Models.SaveFile"/>
        /// </summary>
        private void DisplaySourceSaveFileInfo()
        {
            // The flag chooses the side. True fills only the source labels and returns; false
            // fills only the destination labels. Label names do not follow their content:
            // CitiesFound gets the cutscene count, FlashbackFound the visited cities, CityUnlocked
            // the cities with an unlocked dealer, NumberOfActiveMods the cities with recruitment
            // unlocked, and NumberOfModsInstalled the mod dependency count.
            if (_saveFilesLoaded)
            {
                // Matches by exact, case-sensitive path. With no match the labels keep their text;
                // with several matches the counts of the last one stay shown.
                foreach (var saveFile in _gameData.SaveFilesList.FindAll(SourceSaveFileFilter))
                {
                    lblSourceItemsDiscovered.Text = saveFile.SaveFileData.DiscoveredItemsList.Count().ToString();
                    lblSourceCitiesFound.Text = saveFile.SaveFileData.CutScenesList.Count().ToString();
                    lblSourceFlashbackFound.Text = saveFile.SaveFileData.CitiesList.FindAll(c => c.Visited).Count().ToString();
                    lblSourceCityUnlocked.Text = saveFile.SaveFileData.CitiesList.FindAll(c => c.UnlockedDealer).Count().ToString();
                    lblSourceNumberOfActiveMods.Text = saveFile.SaveFileData.CitiesList.FindAll(c => c.UnlockedRecruitment).Count().ToString();
                    // Counts only dependencies whose DependencyType equals ModDependencyType.
                    // MigrateData reads this number back from the label text.
                    sourceNumberOfModsInstalledLabel.Text = saveFile.SaveFileData.SaveFileDependencies.FindAll(sfd => sfd.DependencyType.Equals(Utilities.GeneralTags.ModDependencyType())).Count().ToString();
                }
                return;
            }
            // Reached only when _saveFilesLoaded is false. No match leaves the destination labels
            // as they were.
            foreach (var saveFile in _gameData.SaveFilesList.FindAll(DestinationSaveFileFilter))
            {
                lblDestinationItemsDiscovered.Text = saveFile.SaveFileData.DiscoveredItemsList.Count().ToString();
                lblDestinationCitiesFound.Text = saveFile.SaveFileData.CutScenesList.Count().ToString();
                lblDestinationFlashbackFound.Text = saveFile.SaveFileData.CitiesList.FindAll(c => c.Visited).Count().ToString();
                lblDestinationCityUnlocked.Text = saveFile.SaveFileData.CitiesList.FindAll(c => c.UnlockedDealer).Count().ToString();
                lblDestinationNumberOfActiveMods.Text = saveFile.SaveFileData.CitiesList.FindAll(c => c.UnlockedRecruitment).Count().ToString();
                destinationNumberOfModsInstalledLabel.Text = saveFile.SaveFileData.SaveFileDependencies.FindAll(sfd => sfd.DependencyType.Equals(Utilities.GeneralTags.ModDependencyType())).Count().ToString();
            }
        }

        /// <summary>
        /// Same exact, case-sensitive comparison as the source predicate, against _destinationPath.
        /// </summary>
        private bool DestinationSaveFileFilter(Models.SaveFile saveFile)
        {
            return saveFile.SaveFilePath.Equals(_destinationPath);
        }

        private void MigrateData()
        {
            // ReSharper disable once InvertIf
            if (!_sourcePath.Equals(_destinationPath))
            {
                // Both mod-count labels must hold whole-number text from -32768 to 32767 here.
                // Convert.ToInt16 throws FormatException or OverflowException on anything else.
                // The counts are written by DisplaySourceSaveFileInfo.
                if (Convert.ToInt16(sourceNumberOfModsInstalledLabel.Text) > 0 || Convert.ToInt16(destinationNumberOfModsInstalledLabel.Text) > 0)
                {
                    // Any answer but Yes returns before the file is touched.
                    if (MessageBox.Show(SyteZa.Properties.frmMapDataMigrationMessages.ActiveModsWarning, SyteZa.Properties.SharedMessages.TitleWarning,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // Reached only with two different paths, and after confirmation when either side
                // has mods.
                CopyMapProgress();
            }
            else
            {
                // Choosing the same save on both sides only shows this error; nothing is written.
                MessageBox.Show(SyteZa.Properties.frmMapDataMigrationMessages.SameSaveFileError, SyteZa.Properties.SharedMessages.TitleError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds the source save's map progress to the destination save, writes the destination file
        /// and shows its new counts.
        /// </summary>
        private void CopyMapProgress()
        {
            // ReadSaveFile keeps at most one entry per path, so Find returns that entry or null.
            Models.SaveFile source = _gameData.SaveFilesList.Find(SourceSaveFileFilter);
            Models.SaveFile destination = _gameData.SaveFilesList.Find(DestinationSaveFileFilter);
            // The merge happens in memory on the destination's data first. Nothing reaches disk
            // before the write below.
            destination.SaveFileData.AddMapProgress(source.SaveFileData);
            // Overwrites the destination save in place. It starts from SaveFileLines, which hold
            // only the save file's own lines; info.sii is used for reading but never rewritten.
            File.WriteAllLines(_destinationPath, destination.SaveFileData.WriteMapProgress(destination.SaveFileLines));
            // Reading the file back replaces the in-memory entry, so the counts shown come from
            // what was written.
            ReadSaveFile(_destinationPath);
            // False makes the display call below fill the destination labels with the new counts.
            _saveFilesLoaded = false;
            DisplaySourceSaveFileInfo();
            MessageBox.Show(SyteZa.Properties.frmMapDataMigrationMessages.MigrationCompleted, SyteZa.Properties.SharedMessages.TitleInformation,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reads a text save (game.sii, with the dependencies of the info.sii beside it) into the
        /// loaded saves, replacing an earlier read of the same file.
        /// </summary>
        private void ReadSaveFile(string saveFilePath)
        {
            // For "C:\P\save1\game.sii" this gives "C:\P\save1\info.sii", the file beside the
            // save.
            string infoFile = Path.Combine(Path.GetDirectoryName(saveFilePath), "info.sii");
            // File.ReadAllLines throws FileNotFoundException or IOException when the save cannot
            // be read, before _gameData is changed.
            string[] lines = File.ReadAllLines(saveFilePath);
            // When info.sii exists its lines follow the save's lines. The parse sees both, while
            // the stored lines keep the save alone.
            IEnumerable<string> allLines = File.Exists(infoFile) ? lines.Concat(File.ReadAllLines(infoFile)) : lines;
            // Removing before adding keeps one entry per path, so loading the same file twice
            // leaves a single, fresh entry.
            _gameData.SaveFilesList.RemoveAll(f => f.SaveFilePath.Equals(saveFilePath));
            _gameData.SaveFilesList.Add(new Models.SaveFile { SaveFilePath = saveFilePath, SaveFileLines = lines, SaveFileData = Models.SaveGame.ReadMapProgress(allLines) });
        }

        /// <summary>
        /// Lists the locations (the profile folders) of the folder chosen as type, by the profile names the main window shows.
        /// </summary>
        private static void BindLocations(ComboBox locations, ComboBox type)
        {
            // Null when nothing is selected in the type list.
            string folder = type.SelectedValue?.ToString();
            // These names match the anonymous items' properties: FullName is the value and the
            // decoded Name is shown.
            locations.DisplayMember = nameof(DirectoryInfo.Name);
            locations.ValueMember = nameof(DirectoryInfo.FullName);
            // Lists only direct subfolders, sorted by their raw folder name before decoding. A
            // missing or unselected folder binds null, which leaves SelectedValue null, so the
            // save file binding then skips rebinding.
            locations.DataSource = folder != null && Directory.Exists(folder) ? new DirectoryInfo(folder).GetDirectories().OrderBy(d => d.Name).Select(d => new { d.FullName, Name = Game.ModManagement.SiiText.DecodeFolderName(d.Name) }).ToList() : null;
        }

        private void SourceTypeOnChange()
        {
            // Detached so rebinding the locations does not run the save file binding partway
            // through. It runs once, explicitly, just after.
            cmbSourceSource.SelectedIndexChanged -= SourceSourceOnChange;
            BindLocations(cmbSourceSource, cmbSourceType);
            cmbSourceSource.SelectedIndexChanged += SourceSourceOnChange;
            SourceSaveFileBinding();
        }

        /// <summary>
        /// Same detach, rebind and reattach sequence for the destination side, followed by one save
        /// file binding.
        /// </summary>
        private void DestinationTypeOnChange()
        {
            cmbDestinationSource.SelectedIndexChanged -= DestinationSourceOnChange;
            BindLocations(cmbDestinationSource, cmbDestinationType);
            cmbDestinationSource.SelectedIndexChanged += DestinationSourceOnChange;
            DestinationSaveFileBinding();
        }

        /// <summary>
        /// progress must lie between progressBar.Minimum and Maximum, or setting Value throws
        /// ArgumentOutOfRangeException. A null message leaves the label text unchanged. Invoke runs
        /// each change on the control's thread and waits for it to finish.
        /// </summary>
        private void DisplayLoadingStatus(int progress, string backgroundMessage = null)
        {
            if (backgroundMessage != null)
            {
                if (progressLabel.InvokeRequired)
                {
                    // Invoke waits for the UI thread to set the text before continuing.
                    progressLabel.Invoke((MethodInvoker)(() => { progressLabel.Text = backgroundMessage; }));
                }
                else
                {
                    progressLabel.Text = backgroundMessage;
                }
            }
            if (progressBar.InvokeRequired)
            {
                // Out-of-range values throw from inside the delegate that Invoke runs.
                progressBar.Invoke((MethodInvoker)(() => { progressBar.Value = progress; }));
            }
            else
            {
                progressBar.Value = progress;
            }
        }

        private void LoadingStatus(string backgroundMessageToDisplay, TableLayoutPanel mainFormTableLayoutPanel)
        {
            // LoadingStatusGeneric adds the loading panel to the same cell as this panel (0, 0,
            // spanning two columns). Hiding this panel leaves that cell to the loading view, and
            // StopLoadingStatus shows it again.
            mainFormTableLayoutPanel.Visible = false;
            _backgroundMessageToDisplay = backgroundMessageToDisplay;
            // Cancellation support must be on, since StopLoadingStatus calls CancelAsync, which
            // throws InvalidOperationException when WorkerSupportsCancellation is false.
            _loadingBackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _loadingBackgroundWorker.DoWork += LoadingStatusGeneric;
            // Each call starts a fresh worker, so RunWorkerAsync is never called on one that is
            // already running.
            _loadingBackgroundWorker.RunWorkerAsync();
        }

        /// <param name="e"><see cref="DoWorkEventArgs"/></param>
        private void LoadingStatusGeneric(object sender, DoWorkEventArgs e)
        {
            // Runs from DoWork on a thread-pool thread, so changes to controls owned by the UI
            // thread go through Invoke when InvokeRequired is true.
            var loadingForm = new frmLoadingForm(_backgroundMessageToDisplay) { Dock = DockStyle.Fill, TopLevel = false, TopMost = true, };
            // The panel hosts the non-top-level loading form and fills the cell it is added to.
            _loadingPanel = new Panel();
            _loadingPanel.Controls.Add(loadingForm);
            _loadingPanel.Dock = DockStyle.Fill;
            if (loadingPanelTableLayoutPanel.InvokeRequired)
            {
                // Each Invoke waits for the UI thread, so the panel is in the table before its
                // column span is set.
                loadingPanelTableLayoutPanel.Invoke((MethodInvoker)delegate { loadingPanelTableLayoutPanel.Controls.Add(_loadingPanel, 0, 0); });
                loadingPanelTableLayoutPanel.Invoke((MethodInvoker)delegate { loadingPanelTableLayoutPanel.SetColumnSpan(_loadingPanel, 2); });
            }
            else
            {
                loadingPanelTableLayoutPanel.Controls.Add(_loadingPanel, 0, 0);
                // The span of 2 matches the cell mainFormTableLayoutPanel occupies, so the loading
                // view covers the same area.
                loadingPanelTableLayoutPanel.SetColumnSpan(_loadingPanel, 2);
            }
            // Once this returns, the worker's DoWork is done. The loading view stays in place
            // until StopLoadingStatus removes it.
            if (loadingForm.InvokeRequired)
            {
                loadingForm.Invoke((MethodInvoker)(() => { loadingForm.Show(); }));
            }
            else
            {
                loadingForm.Show();
            }
        }

        /// <summary>
        /// Only valid after LoadingStatus has run, because _loadingPanel and
        /// _loadingBackgroundWorker are null before that. Disposing the panel removes it, with the
        /// loading form, from the table.
        /// </summary>
        private void StopLoadingStatus(TableLayoutPanel mainFormTableLayoutPanel)
        {
            // Layout is suspended so that removing the loading panel and showing the main panel
            // cause one layout pass instead of two.
            SuspendLayout();
            if (_loadingPanel.InvokeRequired)
            {
                _loadingPanel.Invoke((MethodInvoker)(() => { _loadingPanel.Dispose(); }));
            }
            else
            {
                // Disposing the panel also disposes the loading form it contains.
                _loadingPanel.Dispose();
            }
            if (mainFormTableLayoutPanel.InvokeRequired)
            {
                mainFormTableLayoutPanel.Invoke((MethodInvoker)(() => { mainFormTableLayoutPanel.Visible = true; }));
            }
            else
            {
                mainFormTableLayoutPanel.Visible = true;
            }
            // CancelAsync only sets CancellationPending on the worker, and Dispose follows at
            // once.
            _loadingBackgroundWorker.CancelAsync();
            _loadingBackgroundWorker.Dispose();
            // Pairs with the SuspendLayout at the start of this method. Both layout changes are
            // applied together here.
            ResumeLayout();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// Is overriding <see cref="Form.Dispose"/>
        /// </summary>
        /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose (disposing true), not
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for <see cref="Form"/> designer support.
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapDataMigration));
            this.mainFormTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sourceGroupBox = new System.Windows.Forms.GroupBox();
            this.sourceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblSourceType = new System.Windows.Forms.Label();
            this.lblSourceSource = new System.Windows.Forms.Label();
            this.lblSourceSaveFile = new System.Windows.Forms.Label();
            this.cmbSourceType = new System.Windows.Forms.ComboBox();
            this.cmbSourceSource = new System.Windows.Forms.ComboBox();
            this.cmbSourceSaveFile = new System.Windows.Forms.ComboBox();
            this.btnLoadSource = new System.Windows.Forms.Button();
            this.sourceMapGameGroupBox = new System.Windows.Forms.GroupBox();
            this.sourceMapGameProgressTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblSourceItemFound = new System.Windows.Forms.Label();
            this.lblSourceItemsDiscovered = new System.Windows.Forms.Label();
            this.lblSourceCityVisited = new System.Windows.Forms.Label();
            this.lblSourceFlashbackFound = new System.Windows.Forms.Label();
            this.lblSourceVisitedCities = new System.Windows.Forms.Label();
            this.lblSourceCitiesFound = new System.Windows.Forms.Label();
            this.lblSourceUnlockedDealers = new System.Windows.Forms.Label();
            this.lblSourceCityUnlocked = new System.Windows.Forms.Label();
            this.lblSourceActiveMods = new System.Windows.Forms.Label();
            this.lblSourceNumberOfActiveMods = new System.Windows.Forms.Label();
            this.destinationGroupBox = new System.Windows.Forms.GroupBox();
            this.destinationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblDestinationType = new System.Windows.Forms.Label();
            this.lblDestinationSource = new System.Windows.Forms.Label();
            this.lblDestinationSaveFile = new System.Windows.Forms.Label();
            this.cmbDestinationType = new System.Windows.Forms.ComboBox();
            this.cmbDestinationSource = new System.Windows.Forms.ComboBox();
            this.cmbDestinationSaveFile = new System.Windows.Forms.ComboBox();
            this.btnLoadDestination = new System.Windows.Forms.Button();
            this.destinationMapGameGroupBox = new System.Windows.Forms.GroupBox();
            this.destinationMapGameProgressTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblDestinationItemFound = new System.Windows.Forms.Label();
            this.lblDestinationItemsDiscovered = new System.Windows.Forms.Label();
            this.lblDestinationCityVisited = new System.Windows.Forms.Label();
            this.lblDestinationFlashbackFound = new System.Windows.Forms.Label();
            this.lblDestinationVisitedCities = new System.Windows.Forms.Label();
            this.lblDestinationCitiesFound = new System.Windows.Forms.Label();
            this.lblDestinationUnlockedDealers = new System.Windows.Forms.Label();
            this.lblDestinationCityUnlocked = new System.Windows.Forms.Label();
            this.lblDestinationActiveMods = new System.Windows.Forms.Label();
            this.lblDestinationNumberOfActiveMods = new System.Windows.Forms.Label();
            this.btnMigrateDestination = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.loadingPanelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.progressLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.sourceNumberOfModsFoundLabel = new System.Windows.Forms.Label();
            this.sourceNumberOfModsInstalledLabel = new System.Windows.Forms.Label();
            this.destinationNumberOfModsFoundLabel = new System.Windows.Forms.Label();
            this.destinationNumberOfModsInstalledLabel = new System.Windows.Forms.Label();
            this.mainFormTableLayoutPanel.SuspendLayout();
            this.sourceGroupBox.SuspendLayout();
            this.sourceTableLayoutPanel.SuspendLayout();
            this.sourceMapGameGroupBox.SuspendLayout();
            this.sourceMapGameProgressTableLayoutPanel.SuspendLayout();
            this.destinationGroupBox.SuspendLayout();
            this.destinationTableLayoutPanel.SuspendLayout();
            this.destinationMapGameGroupBox.SuspendLayout();
            this.destinationMapGameProgressTableLayoutPanel.SuspendLayout();
            this.loadingPanelTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainFormTableLayoutPanel
            // 
            resources.ApplyResources(this.mainFormTableLayoutPanel, "mainFormTableLayoutPanel");
            this.loadingPanelTableLayoutPanel.SetColumnSpan(this.mainFormTableLayoutPanel, 2);
            this.mainFormTableLayoutPanel.Controls.Add(this.sourceGroupBox, 0, 0);
            this.mainFormTableLayoutPanel.Controls.Add(this.destinationGroupBox, 1, 0);
            this.mainFormTableLayoutPanel.Controls.Add(this.btnMigrateDestination, 0, 1);
            this.mainFormTableLayoutPanel.Controls.Add(this.btnCancel, 1, 1);
            this.mainFormTableLayoutPanel.Name = "mainFormTableLayoutPanel";
            // 
            // sourceGroupBox
            // 
            this.sourceGroupBox.Controls.Add(this.sourceTableLayoutPanel);
            resources.ApplyResources(this.sourceGroupBox, "sourceGroupBox");
            this.sourceGroupBox.Name = "sourceGroupBox";
            this.sourceGroupBox.TabStop = false;
            // 
            // sourceTableLayoutPanel
            // 
            resources.ApplyResources(this.sourceTableLayoutPanel, "sourceTableLayoutPanel");
            this.sourceTableLayoutPanel.Controls.Add(this.lblSourceType, 0, 0);
            this.sourceTableLayoutPanel.Controls.Add(this.lblSourceSource, 0, 1);
            this.sourceTableLayoutPanel.Controls.Add(this.lblSourceSaveFile, 0, 2);
            this.sourceTableLayoutPanel.Controls.Add(this.cmbSourceType, 1, 0);
            this.sourceTableLayoutPanel.Controls.Add(this.cmbSourceSource, 1, 1);
            this.sourceTableLayoutPanel.Controls.Add(this.cmbSourceSaveFile, 1, 2);
            this.sourceTableLayoutPanel.Controls.Add(this.btnLoadSource, 0, 3);
            this.sourceTableLayoutPanel.Controls.Add(this.sourceMapGameGroupBox, 0, 4);
            this.sourceTableLayoutPanel.Name = "sourceTableLayoutPanel";
            // 
            // lblSourceType
            // 
            resources.ApplyResources(this.lblSourceType, "lblSourceType");
            this.lblSourceType.Name = "lblSourceType";
            // 
            // lblSourceSource
            // 
            resources.ApplyResources(this.lblSourceSource, "lblSourceSource");
            this.lblSourceSource.Name = "lblSourceSource";
            // 
            // lblSourceSaveFile
            // 
            resources.ApplyResources(this.lblSourceSaveFile, "lblSourceSaveFile");
            this.lblSourceSaveFile.Name = "lblSourceSaveFile";
            // 
            // cmbSourceType
            // 
            resources.ApplyResources(this.cmbSourceType, "cmbSourceType");
            this.cmbSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceType.FormattingEnabled = true;
            this.cmbSourceType.Name = "cmbSourceType";
            // 
            // cmbSourceSource
            // 
            resources.ApplyResources(this.cmbSourceSource, "cmbSourceSource");
            this.cmbSourceSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceSource.FormattingEnabled = true;
            this.cmbSourceSource.Name = "cmbSourceSource";
            // 
            // cmbSourceSaveFile
            // 
            resources.ApplyResources(this.cmbSourceSaveFile, "cmbSourceSaveFile");
            this.cmbSourceSaveFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceSaveFile.FormattingEnabled = true;
            this.cmbSourceSaveFile.Name = "cmbSourceSaveFile";
            // 
            // btnLoadSource
            // 
            resources.ApplyResources(this.btnLoadSource, "btnLoadSource");
            this.sourceTableLayoutPanel.SetColumnSpan(this.btnLoadSource, 2);
            this.btnLoadSource.Name = "btnLoadSource";
            this.btnLoadSource.UseVisualStyleBackColor = true;
            this.btnLoadSource.Click += new System.EventHandler(this.LoadSourceData);
            // 
            // sourceMapGameGroupBox
            // 
            this.sourceTableLayoutPanel.SetColumnSpan(this.sourceMapGameGroupBox, 2);
            this.sourceMapGameGroupBox.Controls.Add(this.sourceMapGameProgressTableLayoutPanel);
            resources.ApplyResources(this.sourceMapGameGroupBox, "sourceMapGameGroupBox");
            this.sourceMapGameGroupBox.Name = "sourceMapGameGroupBox";
            this.sourceMapGameGroupBox.TabStop = false;
            // 
            // sourceMapGameProgressTableLayoutPanel
            // 
            resources.ApplyResources(this.sourceMapGameProgressTableLayoutPanel, "sourceMapGameProgressTableLayoutPanel");
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceItemFound, 0, 0);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceItemsDiscovered, 1, 0);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceCityVisited, 0, 1);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceFlashbackFound, 1, 1);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceVisitedCities, 0, 2);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceCitiesFound, 1, 2);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceUnlockedDealers, 0, 3);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceCityUnlocked, 1, 3);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceActiveMods, 0, 4);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.lblSourceNumberOfActiveMods, 1, 4);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.sourceNumberOfModsFoundLabel, 0, 5);
            this.sourceMapGameProgressTableLayoutPanel.Controls.Add(this.sourceNumberOfModsInstalledLabel, 1, 5);
            this.sourceMapGameProgressTableLayoutPanel.Name = "sourceMapGameProgressTableLayoutPanel";
            // 
            // lblSourceItemFound
            // 
            resources.ApplyResources(this.lblSourceItemFound, "lblSourceItemFound");
            this.lblSourceItemFound.Name = "lblSourceItemFound";
            // 
            // lblSourceItemsDiscovered
            // 
            resources.ApplyResources(this.lblSourceItemsDiscovered, "lblSourceItemsDiscovered");
            this.lblSourceItemsDiscovered.Name = "lblSourceItemsDiscovered";
            // 
            // lblSourceCityVisited
            // 
            resources.ApplyResources(this.lblSourceCityVisited, "lblSourceCityVisited");
            this.lblSourceCityVisited.Name = "lblSourceCityVisited";
            // 
            // lblSourceFlashbackFound
            // 
            resources.ApplyResources(this.lblSourceFlashbackFound, "lblSourceFlashbackFound");
            this.lblSourceFlashbackFound.Name = "lblSourceFlashbackFound";
            // 
            // lblSourceVisitedCities
            // 
            resources.ApplyResources(this.lblSourceVisitedCities, "lblSourceVisitedCities");
            this.lblSourceVisitedCities.Name = "lblSourceVisitedCities";
            // 
            // lblSourceCitiesFound
            // 
            resources.ApplyResources(this.lblSourceCitiesFound, "lblSourceCitiesFound");
            this.lblSourceCitiesFound.Name = "lblSourceCitiesFound";
            // 
            // lblSourceUnlockedDealers
            // 
            resources.ApplyResources(this.lblSourceUnlockedDealers, "lblSourceUnlockedDealers");
            this.lblSourceUnlockedDealers.Name = "lblSourceUnlockedDealers";
            // 
            // lblSourceCityUnlocked
            // 
            resources.ApplyResources(this.lblSourceCityUnlocked, "lblSourceCityUnlocked");
            this.lblSourceCityUnlocked.Name = "lblSourceCityUnlocked";
            // 
            // lblSourceActiveMods
            // 
            resources.ApplyResources(this.lblSourceActiveMods, "lblSourceActiveMods");
            this.lblSourceActiveMods.Name = "lblSourceActiveMods";
            // 
            // lblSourceNumberOfActiveMods
            // 
            resources.ApplyResources(this.lblSourceNumberOfActiveMods, "lblSourceNumberOfActiveMods");
            this.lblSourceNumberOfActiveMods.Name = "lblSourceNumberOfActiveMods";
            // 
            // destinationGroupBox
            // 
            this.destinationGroupBox.Controls.Add(this.destinationTableLayoutPanel);
            resources.ApplyResources(this.destinationGroupBox, "destinationGroupBox");
            this.destinationGroupBox.Name = "destinationGroupBox";
            this.destinationGroupBox.TabStop = false;
            // 
            // destinationTableLayoutPanel
            // 
            resources.ApplyResources(this.destinationTableLayoutPanel, "destinationTableLayoutPanel");
            this.destinationTableLayoutPanel.Controls.Add(this.lblDestinationType, 0, 0);
            this.destinationTableLayoutPanel.Controls.Add(this.lblDestinationSource, 0, 1);
            this.destinationTableLayoutPanel.Controls.Add(this.lblDestinationSaveFile, 0, 2);
            this.destinationTableLayoutPanel.Controls.Add(this.cmbDestinationType, 1, 0);
            this.destinationTableLayoutPanel.Controls.Add(this.cmbDestinationSource, 1, 1);
            this.destinationTableLayoutPanel.Controls.Add(this.cmbDestinationSaveFile, 1, 2);
            this.destinationTableLayoutPanel.Controls.Add(this.btnLoadDestination, 0, 3);
            this.destinationTableLayoutPanel.Controls.Add(this.destinationMapGameGroupBox, 0, 4);
            this.destinationTableLayoutPanel.Name = "destinationTableLayoutPanel";
            // 
            // lblDestinationType
            // 
            resources.ApplyResources(this.lblDestinationType, "lblDestinationType");
            this.lblDestinationType.Name = "lblDestinationType";
            // 
            // lblDestinationSource
            // 
            resources.ApplyResources(this.lblDestinationSource, "lblDestinationSource");
            this.lblDestinationSource.Name = "lblDestinationSource";
            // 
            // lblDestinationSaveFile
            // 
            resources.ApplyResources(this.lblDestinationSaveFile, "lblDestinationSaveFile");
            this.lblDestinationSaveFile.Name = "lblDestinationSaveFile";
            // 
            // cmbDestinationType
            // 
            resources.ApplyResources(this.cmbDestinationType, "cmbDestinationType");
            this.cmbDestinationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestinationType.FormattingEnabled = true;
            this.cmbDestinationType.Name = "cmbDestinationType";
            // 
            // cmbDestinationSource
            // 
            resources.ApplyResources(this.cmbDestinationSource, "cmbDestinationSource");
            this.cmbDestinationSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestinationSource.FormattingEnabled = true;
            this.cmbDestinationSource.Name = "cmbDestinationSource";
            // 
            // cmbDestinationSaveFile
            // 
            resources.ApplyResources(this.cmbDestinationSaveFile, "cmbDestinationSaveFile");
            this.cmbDestinationSaveFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestinationSaveFile.FormattingEnabled = true;
            this.cmbDestinationSaveFile.Name = "cmbDestinationSaveFile";
            // 
            // btnLoadDestination
            // 
            resources.ApplyResources(this.btnLoadDestination, "btnLoadDestination");
            this.destinationTableLayoutPanel.SetColumnSpan(this.btnLoadDestination, 2);
            this.btnLoadDestination.Name = "btnLoadDestination";
            this.btnLoadDestination.UseVisualStyleBackColor = true;
            this.btnLoadDestination.Click += new System.EventHandler(this.LoadDestinationData);
            // 
            // destinationMapGameGroupBox
            // 
            this.destinationTableLayoutPanel.SetColumnSpan(this.destinationMapGameGroupBox, 2);
            this.destinationMapGameGroupBox.Controls.Add(this.destinationMapGameProgressTableLayoutPanel);
            resources.ApplyResources(this.destinationMapGameGroupBox, "destinationMapGameGroupBox");
            this.destinationMapGameGroupBox.Name = "destinationMapGameGroupBox";
            this.destinationMapGameGroupBox.TabStop = false;
            // 
            // destinationMapGameProgressTableLayoutPanel
            // 
            resources.ApplyResources(this.destinationMapGameProgressTableLayoutPanel, "destinationMapGameProgressTableLayoutPanel");
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationItemFound, 0, 0);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationItemsDiscovered, 1, 0);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationCityVisited, 0, 1);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationFlashbackFound, 1, 1);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationVisitedCities, 0, 2);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationCitiesFound, 1, 2);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationUnlockedDealers, 0, 3);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationCityUnlocked, 1, 3);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationActiveMods, 0, 4);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.lblDestinationNumberOfActiveMods, 1, 4);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.destinationNumberOfModsFoundLabel, 0, 5);
            this.destinationMapGameProgressTableLayoutPanel.Controls.Add(this.destinationNumberOfModsInstalledLabel, 1, 5);
            this.destinationMapGameProgressTableLayoutPanel.Name = "destinationMapGameProgressTableLayoutPanel";
            // 
            // lblDestinationItemFound
            // 
            resources.ApplyResources(this.lblDestinationItemFound, "lblDestinationItemFound");
            this.lblDestinationItemFound.Name = "lblDestinationItemFound";
            // 
            // lblDestinationItemsDiscovered
            // 
            resources.ApplyResources(this.lblDestinationItemsDiscovered, "lblDestinationItemsDiscovered");
            this.lblDestinationItemsDiscovered.Name = "lblDestinationItemsDiscovered";
            // 
            // lblDestinationCityVisited
            // 
            resources.ApplyResources(this.lblDestinationCityVisited, "lblDestinationCityVisited");
            this.lblDestinationCityVisited.Name = "lblDestinationCityVisited";
            // 
            // lblDestinationFlashbackFound
            // 
            resources.ApplyResources(this.lblDestinationFlashbackFound, "lblDestinationFlashbackFound");
            this.lblDestinationFlashbackFound.Name = "lblDestinationFlashbackFound";
            // 
            // lblDestinationVisitedCities
            // 
            resources.ApplyResources(this.lblDestinationVisitedCities, "lblDestinationVisitedCities");
            this.lblDestinationVisitedCities.Name = "lblDestinationVisitedCities";
            // 
            // lblDestinationCitiesFound
            // 
            resources.ApplyResources(this.lblDestinationCitiesFound, "lblDestinationCitiesFound");
            this.lblDestinationCitiesFound.Name = "lblDestinationCitiesFound";
            // 
            // lblDestinationUnlockedDealers
            // 
            resources.ApplyResources(this.lblDestinationUnlockedDealers, "lblDestinationUnlockedDealers");
            this.lblDestinationUnlockedDealers.Name = "lblDestinationUnlockedDealers";
            // 
            // lblDestinationCityUnlocked
            // 
            resources.ApplyResources(this.lblDestinationCityUnlocked, "lblDestinationCityUnlocked");
            this.lblDestinationCityUnlocked.Name = "lblDestinationCityUnlocked";
            // 
            // lblDestinationActiveMods
            // 
            resources.ApplyResources(this.lblDestinationActiveMods, "lblDestinationActiveMods");
            this.lblDestinationActiveMods.Name = "lblDestinationActiveMods";
            // 
            // lblDestinationNumberOfActiveMods
            // 
            resources.ApplyResources(this.lblDestinationNumberOfActiveMods, "lblDestinationNumberOfActiveMods");
            this.lblDestinationNumberOfActiveMods.Name = "lblDestinationNumberOfActiveMods";
            // 
            // btnMigrateDestination
            // 
            resources.ApplyResources(this.btnMigrateDestination, "btnMigrateDestination");
            this.btnMigrateDestination.Name = "btnMigrateDestination";
            this.btnMigrateDestination.UseVisualStyleBackColor = true;
            this.btnMigrateDestination.Click += new System.EventHandler(this.MigrateData);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.CancelOnClick);
            // 
            // loadingPanelTableLayoutPanel
            // 
            resources.ApplyResources(this.loadingPanelTableLayoutPanel, "loadingPanelTableLayoutPanel");
            this.loadingPanelTableLayoutPanel.Controls.Add(this.mainFormTableLayoutPanel, 0, 0);
            this.loadingPanelTableLayoutPanel.Controls.Add(this.progressLabel, 0, 1);
            this.loadingPanelTableLayoutPanel.Controls.Add(this.progressBar, 1, 1);
            this.loadingPanelTableLayoutPanel.Name = "loadingPanelTableLayoutPanel";
            // 
            // progressLabel
            // 
            resources.ApplyResources(this.progressLabel, "progressLabel");
            this.progressLabel.Name = "progressLabel";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // sourceNumberOfModsFoundLabel
            // 
            resources.ApplyResources(this.sourceNumberOfModsFoundLabel, "sourceNumberOfModsFoundLabel");
            this.sourceNumberOfModsFoundLabel.Name = "sourceNumberOfModsFoundLabel";
            // 
            // sourceNumberOfModsInstalledLabel
            // 
            resources.ApplyResources(this.sourceNumberOfModsInstalledLabel, "sourceNumberOfModsInstalledLabel");
            this.sourceNumberOfModsInstalledLabel.Name = "sourceNumberOfModsInstalledLabel";
            // 
            // destinationNumberOfModsFoundLabel
            // 
            resources.ApplyResources(this.destinationNumberOfModsFoundLabel, "destinationNumberOfModsFoundLabel");
            this.destinationNumberOfModsFoundLabel.Name = "destinationNumberOfModsFoundLabel";
            // 
            // destinationNumberOfModsInstalledLabel
            // 
            resources.ApplyResources(this.destinationNumberOfModsInstalledLabel, "destinationNumberOfModsInstalledLabel");
            this.destinationNumberOfModsInstalledLabel.Name = "destinationNumberOfModsInstalledLabel";
            // 
            // frmMapDataMigration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.loadingPanelTableLayoutPanel);
            this.Name = "frmMapDataMigration";
            this.Load += new System.EventHandler(this.frmMapDataMigrationOnLoad);
            this.mainFormTableLayoutPanel.ResumeLayout(false);
            this.mainFormTableLayoutPanel.PerformLayout();
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceTableLayoutPanel.ResumeLayout(false);
            this.sourceTableLayoutPanel.PerformLayout();
            this.sourceMapGameGroupBox.ResumeLayout(false);
            this.sourceMapGameProgressTableLayoutPanel.ResumeLayout(false);
            this.sourceMapGameProgressTableLayoutPanel.PerformLayout();
            this.destinationGroupBox.ResumeLayout(false);
            this.destinationTableLayoutPanel.ResumeLayout(false);
            this.destinationTableLayoutPanel.PerformLayout();
            this.destinationMapGameGroupBox.ResumeLayout(false);
            this.destinationMapGameProgressTableLayoutPanel.ResumeLayout(false);
            this.destinationMapGameProgressTableLayoutPanel.PerformLayout();
            this.loadingPanelTableLayoutPanel.ResumeLayout(false);
            this.loadingPanelTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds both group boxes and the Migrate and Cancel buttons. LoadingStatus hides it while
        /// the loading view takes its cell.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel mainFormTableLayoutPanel;

        /// <summary>
        /// Root table of the form: the main panel sits in row 0 across two columns, and the
        /// progress label and bar sit in row 1.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel loadingPanelTableLayoutPanel;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox sourceGroupBox;

        private System.Windows.Forms.GroupBox destinationGroupBox;

        private System.Windows.Forms.TableLayoutPanel sourceTableLayoutPanel;

        private System.Windows.Forms.Label lblSourceType;

        private System.Windows.Forms.Label lblSourceSource;

        private System.Windows.Forms.Label lblSourceSaveFile;

        /// <summary>
        /// Its SelectedValue is the folder whose subfolders BindLocations lists.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSourceType;

        /// <summary>
        /// Its items show decoded folder names, and each value is a full folder path.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSourceSource;

        /// <summary>
        /// Its values are whatever FileValue names in the items from SaveFileByLocationDb, and they
        /// are used as file paths.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSourceSaveFile;

        /// <summary>
        /// Runs the LoadSourceData overload that reads the file. It is enabled only when the chosen
        /// location returned save files.
        /// </summary>
        private System.Windows.Forms.Button btnLoadSource;

        private System.Windows.Forms.GroupBox sourceMapGameGroupBox;

        private System.Windows.Forms.TableLayoutPanel sourceMapGameProgressTableLayoutPanel;

        private System.Windows.Forms.Label lblSourceItemFound;

        private System.Windows.Forms.Label lblSourceItemsDiscovered;

        private System.Windows.Forms.Label lblSourceCityVisited;

        private System.Windows.Forms.Label lblSourceFlashbackFound;

        private System.Windows.Forms.Label lblSourceVisitedCities;

        private System.Windows.Forms.Label lblSourceCitiesFound;

        private System.Windows.Forms.Label lblSourceUnlockedDealers;

        private System.Windows.Forms.Label lblSourceCityUnlocked;

        private System.Windows.Forms.TableLayoutPanel destinationTableLayoutPanel;

        private System.Windows.Forms.Label lblDestinationType;

        private System.Windows.Forms.Label lblDestinationSource;

        private System.Windows.Forms.Label lblDestinationSaveFile;

        private System.Windows.Forms.ComboBox cmbDestinationType;

        /// <summary>
        /// Destination counterpart of the location list, with full folder paths as values.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDestinationSource;

        private System.Windows.Forms.ComboBox cmbDestinationSaveFile;

        /// <summary>
        /// Runs the destination read. It is disabled when the location has no save files.
        /// </summary>
        private System.Windows.Forms.Button btnLoadDestination;

        private System.Windows.Forms.GroupBox destinationMapGameGroupBox;

        private System.Windows.Forms.TableLayoutPanel destinationMapGameProgressTableLayoutPanel;

        private System.Windows.Forms.Label lblDestinationItemFound;

        private System.Windows.Forms.Label lblDestinationItemsDiscovered;

        private System.Windows.Forms.Label lblDestinationCityVisited;

        private System.Windows.Forms.Label lblDestinationFlashbackFound;

        private System.Windows.Forms.Label lblDestinationVisitedCities;

        private System.Windows.Forms.Label lblDestinationCitiesFound;

        private System.Windows.Forms.Label lblDestinationUnlockedDealers;

        private System.Windows.Forms.Label lblDestinationCityUnlocked;

        /// <summary>
        /// Enabled after a load only when the other side is loaded too, and disabled again when
        /// either side is cleared.
        /// </summary>
        private System.Windows.Forms.Button btnMigrateDestination;

        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.Label progressLabel;

        /// <summary>
        /// Set through DisplayLoadingStatus, which marshals to the UI thread when needed.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblSourceActiveMods;
        private System.Windows.Forms.Label lblSourceNumberOfActiveMods;
        private System.Windows.Forms.Label lblDestinationActiveMods;
        private System.Windows.Forms.Label lblDestinationNumberOfActiveMods;
        private System.Windows.Forms.Label sourceNumberOfModsFoundLabel;
        /// <summary>
        /// Shows the source's mod dependency count. MigrateData parses its text back as a 16-bit
        /// number.
        /// </summary>
        private System.Windows.Forms.Label sourceNumberOfModsInstalledLabel;
        private System.Windows.Forms.Label destinationNumberOfModsFoundLabel;
        /// <summary>
        /// Shows the destination's mod dependency count, parsed back by MigrateData in the same
        /// way.
        /// </summary>
        private System.Windows.Forms.Label destinationNumberOfModsInstalledLabel;
    }
}
