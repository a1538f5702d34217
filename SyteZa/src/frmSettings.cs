/*
 * Settings dialog that loads values from Properties.Settings.Default into its controls on Load and
 * writes them back. The font list writes FontSize as soon as the selection changes, and Cancel
 * puts back the size read at load. The home-folder Browse and Clear buttons, and the factory
 * reset, save to disk at once, so Cancel leaves those changes in place. Database backup and
 * restore run on a worker task. During that task, ShowAnimation swaps the settings layout for a
 * loading form and HideAnimation swaps it back. _resultAction carries the task's result to the
 * code that runs after the await.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Models.SQLite;

namespace SyteZa
{
    /// <summary>
    /// A modal-style form: RestoreFactory sets DialogResult, and the outcome of a reset is exposed
    /// through IsProgramNeedsRestart.
    /// </summary>
    public class frmSettings : Form
    {
        /// <summary>
        /// Font size read from settings when the list was filled; selected in the list, and put back
        /// in the settings by Cancel.
        /// </summary>
        private float _oldFont = 0.0f;
        /// <summary>
        /// Written inside the Task.Run lambdas of CreateBackUp and RestoreBackUp and read after the
        /// await, so it always holds the result of the most recent backup or restore.
        /// </summary>
        private bool _resultAction = false;

        /// <summary>
        /// Created by each ShowAnimation call and disposed by HideAnimation; only one reference is
        /// kept, so the two calls must alternate one-to-one.
        /// </summary>
        private Panel _panelLoading;
        public bool IsProgramNeedsRestart = false; //Opcion del restoreFactory

        private IContainer components = null;
        private TableLayoutPanel tlpSettings;
        private GroupBox groupBoxUpdates;
        private TableLayoutPanel tlpUpdates;
        private CustomCheckBox checkBoxUpdate;
        private Label labelUpdate;
        private Button buttonRestoreFactory;
        private CustomCheckBox checkBoxBetaUpdates;
        private Label labelBetaUpdates;
        private GroupBox groupBoxFont;
        private TableLayoutPanel tlpFont;
        private Label labelFont;
        private ComboBox fontDefault;
        private GroupBox groupBoxDatabase;
        private TableLayoutPanel tlpDatabase;
        private Button buttonBackupDatabase;
        private Button buttonRestoreDatabase;
        private Button buttonSave;
        private Button buttonCancel;
        private GroupBox groupBoxOptions;
        private TableLayoutPanel tlpOptions;
        private CustomCheckBox checkBoxWarning;
        private Label labelWarning;
        private CustomCheckBox checkBoxGameCustomPath;
        private Label labelGameCustomPath;
        private GroupBox groupBoxHomeDirs;
        private TableLayoutPanel tlpHomeDirs;
        private GroupBox groupBoxATS;
        private TableLayoutPanel tlpATS;
        private Label labelATSPath;
        private TextBox tbHomeATSPath;
        private Button clearATS;
        private Button browseATS;
        private GroupBox groupBoxETS2;
        private TableLayoutPanel tlpETS2;
        private Label labelETS2Path;
        private TextBox tbHomeETS2Path;
        private Button clearETS2;
        private Button browseETS2;

        public frmSettings()
        {
            // InitializeComponent wires Load and every Click handler; the font list's
            // SelectedIndexChanged is wired later, in FontFilling.
            InitializeComponent();
        }

        /// <summary>Carga del formulario</summary>
        private void Settings_Load(object sender, EventArgs e)
        {
            checkBoxUpdate.Checked = Properties.Settings.Default.IsSearchUpdateEnabled;
            checkBoxBetaUpdates.Checked = Properties.Settings.Default.BetaUpdate;
            checkBoxWarning.Checked = Properties.Settings.Default.RouteRealDistanceWarning;
            checkBoxGameCustomPath.Checked = Properties.Settings.Default.IsGameCustomPathEnabled;
            // FontFilling records _oldFont and attaches the change handler only after binding and
            // selecting, so loading the form doesn't rewrite FontSize.
            FontFilling();
            LoadSettingsPaths();
        }

        /// <summary>Obtiene la fuente del DefaultValue seleccionada</summary>
        private void fontDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sizes are compared as rounded integers. The listed sizes are 1.0 apart, so each one
            // rounds to a different whole number: 8.25 gives 8, 9.25 gives 9, and so on.
            // Re-selecting the stored size therefore writes nothing.
            if (Convert.ToInt32(fontDefault.SelectedValue) != Convert.ToInt32(Properties.Settings.Default.FontSize))
            {
                // The unboxing cast works because the FontList keys are float. The value is stored
                // only in memory here; it reaches disk when Save calls Settings.Default.Save.
                Properties.Settings.Default.FontSize = (float)fontDefault.SelectedValue;
            }
        }

        /// <summary>
        /// Evento del botón de restablecer la configuración
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RestoreFactory_Click(object sender, EventArgs e)
        {
            RestoreFactory();
        }

        /// <summary>
        /// Evento del botón de guardar cambios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GuardarCambios_Click(object sender, EventArgs e)
        {
            // Checkbox states reach the settings only here, so closing any other way discards
            // checkbox changes.
            Properties.Settings.Default.IsSearchUpdateEnabled = checkBoxUpdate.Checked;
            Properties.Settings.Default.BetaUpdate = checkBoxBetaUpdates.Checked;
            Properties.Settings.Default.RouteRealDistanceWarning = checkBoxWarning.Checked;
            Properties.Settings.Default.IsGameCustomPathEnabled = checkBoxGameCustomPath.Checked;
            // With custom game paths turned off, both stored custom paths are emptied so that no
            // stale path survives the save.
            if (!checkBoxGameCustomPath.Checked)
            {
                Properties.Settings.Default.ATSCustomPath = string.Empty;
                Properties.Settings.Default.ETS2CustomPath = string.Empty;
            }
            // Persists every in-memory setting, including a FontSize already changed by the font
            // list.
            Properties.Settings.Default.Save();
            /* Mensaje de notificación de guardado de cambios */
            MessageBox.Show(Properties.SettingsFormMessages.SettingsSaved, this.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        /// <summary>
        /// Evento del botón de cancelar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Only restores the in-memory font size; Save is not called. Home-folder changes
            // already saved by Browse or Clear remain.
            Properties.Settings.Default.FontSize = _oldFont;
            Close();
        }

        /// <summary>
        /// Evento del botón de hacer una copia de la base de datos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackupDatabase_Click(object sender, EventArgs e)
        {
            // Manual path: the user picks the target folder, and no progress reporter is used.
            CreateBackUp(false, null);
        }

        /// <summary>
        /// Evento del botón de restaurar la base de datos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RestoreDatabase_Click(object sender, EventArgs e)
        {
            RestoreBackUp();
        }

        /// <summary>
        /// Evento del botón de limpiar carpeta de HOME ATS o ETS2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clear_Click(object sender, EventArgs e)
        {
            // Shared by both clear buttons; clearATS has "ATS" in its name and clearETS2 does not,
            // which is what routes each one to its branch.
            Button button = sender as Button;
            if (button.Name.Contains("ATS"))
            {
                Properties.Settings.Default.ATSHomeDir = string.Empty;
                Properties.Settings.Default.IsATSHomeDirEnabled = false;
                // Saved immediately instead of waiting for the Save button, so Cancel does not
                // undo a clear.
                Properties.Settings.Default.Save();
                // Empties the path box and disables its label, box and clear button, the same
                // state LoadSettingsPaths gives a disabled folder; the browse button stays usable.
                tbHomeATSPath.Text = string.Empty;
                labelATSPath.Enabled = false;
                tbHomeATSPath.Enabled = false;
                clearATS.Enabled = false;
            }
            else
            {
                Properties.Settings.Default.ETS2HomeDir = string.Empty;
                Properties.Settings.Default.IsETS2HomeDirEnabled = false;
                Properties.Settings.Default.Save();
                tbHomeETS2Path.Text = string.Empty;
                labelETS2Path.Enabled = false;
                tbHomeETS2Path.Enabled = false;
                clearETS2.Enabled = false;
            }
        }

        /// <summary>
        /// Evento del botón de buscar carpeta de HOME ATS o ETS2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseHomeHOME_Click(object sender, EventArgs e)
        {
            // Shared by both browse buttons and split by the same "ATS" name test as Clear_Click.
            var btn = sender as Button;
            var result = string.Empty;

            if (btn.Name.Contains("ATS"))
            {
                result = SearchHomeDir(SharedData.GameTernary.ATS);
                // SearchHomeDir returns null when the user cancels or gives up after a wrong
                // folder; in that case the stored folder and the controls are left untouched.
                if (!string.IsNullOrEmpty(result))
                {
                    Properties.Settings.Default.ATSHomeDir = result;
                    Properties.Settings.Default.IsATSHomeDirEnabled = true;
                    // Like Clear_Click, this saves right away and re-enables the controls that a
                    // cleared or never-set folder had disabled.
                    Properties.Settings.Default.Save();
                    tbHomeATSPath.Text = result;
                    labelATSPath.Enabled = true;
                    tbHomeATSPath.Enabled = true;
                    clearATS.Enabled = true;
                }
            }
            else
            {
                result = SearchHomeDir(SharedData.GameTernary.ETS2);
                if (!string.IsNullOrEmpty(result))
                {
                    Properties.Settings.Default.ETS2HomeDir = result;
                    Properties.Settings.Default.IsETS2HomeDirEnabled = true;
                    Properties.Settings.Default.Save();
                    tbHomeETS2Path.Text = result;
                    labelETS2Path.Enabled = true;
                    tbHomeETS2Path.Enabled = true;
                    clearETS2.Enabled = true;
                }
            }
        }
        /// <summary>
        /// When a home folder is disabled, its label, path box and clear button are disabled; when
        /// it is enabled, only the text is set and the designer's enabled state is kept.
        /// </summary>
        private void LoadSettingsPaths()
        {
            if (Properties.Settings.Default.IsETS2HomeDirEnabled)
            {
                tbHomeETS2Path.Text = Properties.Settings.Default.ETS2HomeDir;
            }
            else
            {
                labelETS2Path.Enabled = false;
                tbHomeETS2Path.Enabled = false;
                clearETS2.Enabled = false;
            }

            if (Properties.Settings.Default.IsATSHomeDirEnabled)
            {
                tbHomeATSPath.Text = Properties.Settings.Default.ATSHomeDir;
            }
            else
            {
                labelATSPath.Enabled = false;
                tbHomeATSPath.Enabled = false;
                clearATS.Enabled = false;
            }
        }

        /// <summary> Llena el el comboBox con los tamaños de letra</summary>
        private void FontFilling()
        {
            //Tamaños para el comboBox
            _oldFont = Properties.Settings.Default.FontSize;
            // Six sizes, one point apart, from 8.25 to 13.25. 8.25 is also the size that
            // RestoreFactory writes.
            Dictionary<float, string> FontList = new Dictionary<float, string>
            {
                { 8.25f, SharedData.SizeSmall },
                { 9.25f, SharedData.SizeMedium },
                { 10.25f, SharedData.SizeNormal },
                { 11.25f, SharedData.SizeLarge },
                { 12.25f, SharedData.SizeXLarge },
                { 13.25f, SharedData.SizeMax }
            };
            //Configuración comboBox
            fontDefault.ValueMember = SharedData.Key;
            fontDefault.DisplayMember = SharedData.Value;
            // The dictionary becomes an array of key/value pairs, so the keys feed ValueMember and
            // the size names feed DisplayMember.
            fontDefault.DataSource = FontList.ToArray();
            // Selects the stored size. This and the binding above can raise SelectedIndexChanged,
            // which is why the handler is attached only on the next line.
            fontDefault.SelectedValue = _oldFont;
            fontDefault.SelectedIndexChanged += new EventHandler(fontDefault_SelectedIndexChanged);
        }

        /* Mensaje que se muestra en caso de restablecer la configuración*/
        private void RestoreFactory()
        {
            try
            {
                // A reset is refused while map or player data files are marked as imported; only
                // the auto-closing warning is shown then.
                if (frmMainForm.instance.UserConfiguration.MapFilesImported || frmMainForm.instance.UserConfiguration.PlayerDataFilesImported)
                {
                    AutoClosingMessageBox.IAutoClosingMessageBox messageBox = AutoClosingMessageBox.Factory(new Func<string, MessageBoxButtons, DialogResult>(ShowMessage_AutoClosingCMessageBox), Properties.SharedMessages.TitleWarning);
                    frmMainForm.instance.UserConfiguration.CopyFilesPuddle = true;
                    // The text and icon come from ShowMessage_AutoClosingCMessageBox, which
                    // received the warning title from the factory.
                    messageBox.Show(12000, MessageBoxButtons.OK, DialogResult.None);
                }
                else if (MessageBox.Show(Properties.SettingsFormMessages.SettingsRestoreFactory, Properties.SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Properties.Settings.Default.Language = SharedData.ISO;
                    Properties.Settings.Default.IsFirstStart = true;
                    Properties.Settings.Default.IsSearchUpdateEnabled = false;
                    Properties.Settings.Default.GameCodeSelected = Configuration.DefaultGameCode();
                    Properties.Settings.Default.FontSize = 8.25f;
                    Properties.Settings.Default.ExpirationTime = 720;
                    Properties.Settings.Default.RouteRealDistanceWarning = true;
                    Properties.Settings.Default.BannedCount = 0;
                    Properties.Settings.Default.DataBaseUploaded = false;
                    Properties.Settings.Default.IsGameCustomPathEnabled = false;
                    Properties.Settings.Default.ATSCustomPath = string.Empty;
                    Properties.Settings.Default.ETS2CustomPath = string.Empty;
                    Properties.Settings.Default.DataBaseUploadedBeforeDelete = false;
                    Properties.Settings.Default.ATSHomeDir = string.Empty;
                    Properties.Settings.Default.ETS2HomeDir = string.Empty;
                    Properties.Settings.Default.IsATSHomeDirEnabled = false;
                    Properties.Settings.Default.IsETS2HomeDirEnabled = false;
                    // A single Save persists every value reset above; each earlier line only
                    // changes memory.
                    Properties.Settings.Default.Save();
                    MessageBox.Show(Properties.SettingsFormMessages.RestoreFactorySuccess, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK);
                    // IsProgramNeedsRestart tells the caller that a reset happened. When the form
                    // was opened with ShowDialog, assigning DialogResult closes it.
                    IsProgramNeedsRestart = true;
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// De manera asíncrona copiara la base de datos en su respectiva ruta si el usuario lo pide
        /// </summary>
        public async void CreateBackUp(bool automatic = false, IProgress<int> progress = null)
        {
            try
            {
                // Automatic mode skips the dialog, the animation and the messages. It runs the
                // backup synchronously on the caller's thread, into SharedData.BackupPath, and
                // ignores the result.
                if (automatic)
                {
                    SqLiteDatabase.BackupDatabase(SharedData.BackupPath, true, progress);
                    return;
                }
                using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
                {
                    // SelectedPath starts empty and cancelling leaves it empty, so the check below
                    // skips the backup on cancel.
                    folderDlg.ShowDialog();
                    if (!string.IsNullOrEmpty(folderDlg.SelectedPath))
                    {
                        ShowAnimation(Properties.LoadingAnimationMessages.SettingsCreatingBackupDatabase, tlpSettings);
                        // The backup runs on a thread-pool thread. The await resumes on the form's
                        // synchronization context, so HideAnimation and the message box run on the
                        // UI thread.
                        await Task.Run(() => _resultAction = SqLiteDatabase.BackupDatabase(folderDlg.SelectedPath, false, null));
                        HideAnimation(tlpSettings);
                        if (_resultAction) MessageBox.Show(Properties.SettingsFormMessages.BackupDatabaseCreated, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else MessageBox.Show(Properties.SettingsFormMessages.BackupDatabaseFail, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// De manera asíncrona restaurara la base de datos de su respectiva ruta si el usuario lo pide
        /// </summary>
        private async void RestoreBackUp()
        {
            // The dialog is not disposed here, unlike the folder dialogs in this class.
            OpenFileDialog fileDlg = new OpenFileDialog { Filter = LegacyMessages.LBT_INFO_SELECT_RESTORE_PATH };

            fileDlg.ShowDialog();
            if (fileDlg.FileName != SharedData.Empty)
            {
                ShowAnimation(Properties.LoadingAnimationMessages.SettingsRestoringBackupDatabase, tlpSettings);
                // Same sequence as the backup: hide the layout, run the restore off the UI thread,
                // restore the layout, then report the outcome stored in _resultAction.
                await Task.Run(() => _resultAction = SqLiteDatabase.RestoreDatabase(fileDlg.FileName));
                HideAnimation(tlpSettings);
                if (_resultAction) MessageBox.Show(Properties.SettingsFormMessages.RestoreDatabaseSuccess, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show(Properties.SettingsFormMessages.RestoreDatabaseFail, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> Selecciona la carpeta home de ETS2 o ATS </summary>
        /// <param name="dirName">dirName</param>
        /// <returns>string</returns>
        private string SearchHomeDir(string dirName)
        {
            try
            {
                using (var dialog = new FolderBrowserDialog())
                {
                    // The dialog opens at the user's Documents folder each time, including on a
                    // retry.
                    dialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // The game name is appended to the prompt so the user can tell which game's
                    // folder is being asked for.
                    dialog.Description = string.Concat(LegacyMessages.HPI_INFO_SELECT_GAME_HOME_DIR, dirName);

                    // Any result other than OK falls through to return null.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        /* Si existe carpeta */
                        var folderPath = dialog.SelectedPath.Trim();
                        // A folder is accepted only if its subdirectory named dirName holds the
                        // file Messages.CONFIG_FILE_NAME.
                        if (File.Exists(Path.Combine(folderPath, string.Concat(dirName, Messages.CONFIG_FILE_NAME))))
                        {
                            return folderPath;
                        }
                        else if (DialogResult.Retry == MessageBox.Show(Properties.frmMainMessages.GameSelectedHomeDirIncorrect, Properties.SharedMessages.TitleWarning, MessageBoxButtons.RetryCancel))
                        {
                            // A retry recurses, opening a fresh dialog. The outer dialog stays
                            // undisposed until the inner call returns, and each retry adds one
                            // stack level.
                            return SearchHomeDir(dirName);
                        }
                        else
                        {
                            // Cancel on the warning ends the search with null, which callers read
                            // as "no change".
                            return null;
                        }
                    }
                    return null;
                }
            }
            catch (Exception e)
            {
                // The error is logged with the exception message before being passed up to the
                // click handler.
                SharedData.LogError(LogMessages.ERROR_CHOOSING_GAME_HOME_DIR + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Muestra la animación de carga en lugar del panel indicado
        /// </summary>
        private void ShowAnimation(string message, TableLayoutPanel panel)
        {
            // The layout is hidden, not removed, so HideAnimation can bring it back in the same
            // state.
            panel.Visible = false;
            // A Form can only be placed inside another control when TopLevel is false; Dock Fill
            // makes it take the whole host panel.
            frmLoadingForm loadingForm = new frmLoadingForm(message)
            {
                Dock = DockStyle.Fill,
                TopLevel = false,
                TopMost = true
            };
            // The host panel fills the form's client area in place of the hidden layout.
            _panelLoading = new Panel();
            _panelLoading.Controls.Add(loadingForm);
            _panelLoading.Dock = DockStyle.Fill;
            this.Controls.Add(_panelLoading);
            loadingForm.Show();
        }

        /// <summary>
        /// Oculta la animación de carga y vuelve a mostrar el panel indicado
        /// </summary>
        private void HideAnimation(TableLayoutPanel panel)
        {
            // Disposing the panel removes it from the form and disposes the embedded loading form.
            // This must follow ShowAnimation, which is what creates _panelLoading.
            _panelLoading.Dispose();
            // Makes the settings layout visible again, undoing the hide done in ShowAnimation.
            panel.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ApplyResources loads the localized text and the placement of each
        /// control. The Names set here are what Clear_Click and BrowseHomeHOME_Click test, so
        /// renaming a button changes which game it acts on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSettings));
            this.tlpSettings = new TableLayoutPanel();
            this.groupBoxUpdates = new GroupBox();
            this.tlpUpdates = new TableLayoutPanel();
            this.checkBoxUpdate = new CustomCheckBox();
            this.labelUpdate = new Label();
            this.buttonRestoreFactory = new Button();
            this.checkBoxBetaUpdates = new CustomCheckBox();
            this.labelBetaUpdates = new Label();
            this.groupBoxFont = new GroupBox();
            this.tlpFont = new TableLayoutPanel();
            this.labelFont = new Label();
            this.fontDefault = new ComboBox();
            this.groupBoxDatabase = new GroupBox();
            this.tlpDatabase = new TableLayoutPanel();
            this.buttonBackupDatabase = new Button();
            this.buttonRestoreDatabase = new Button();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.groupBoxOptions = new GroupBox();
            this.tlpOptions = new TableLayoutPanel();
            this.checkBoxWarning = new CustomCheckBox();
            this.labelWarning = new Label();
            this.checkBoxGameCustomPath = new CustomCheckBox();
            this.labelGameCustomPath = new Label();
            this.groupBoxHomeDirs = new GroupBox();
            this.tlpHomeDirs = new TableLayoutPanel();
            this.groupBoxATS = new GroupBox();
            this.tlpATS = new TableLayoutPanel();
            this.labelATSPath = new Label();
            this.tbHomeATSPath = new TextBox();
            this.clearATS = new Button();
            this.browseATS = new Button();
            this.groupBoxETS2 = new GroupBox();
            this.tlpETS2 = new TableLayoutPanel();
            this.labelETS2Path = new Label();
            this.tbHomeETS2Path = new TextBox();
            this.clearETS2 = new Button();
            this.browseETS2 = new Button();
            this.tlpSettings.SuspendLayout();
            this.groupBoxUpdates.SuspendLayout();
            this.tlpUpdates.SuspendLayout();
            this.groupBoxFont.SuspendLayout();
            this.tlpFont.SuspendLayout();
            this.groupBoxDatabase.SuspendLayout();
            this.tlpDatabase.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.tlpOptions.SuspendLayout();
            this.groupBoxHomeDirs.SuspendLayout();
            this.tlpHomeDirs.SuspendLayout();
            this.groupBoxATS.SuspendLayout();
            this.tlpATS.SuspendLayout();
            this.groupBoxETS2.SuspendLayout();
            this.tlpETS2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpSettings
            // 
            resources.ApplyResources(this.tlpSettings, "tlpSettings");
            this.tlpSettings.Controls.Add(this.groupBoxUpdates, 0, 0);
            this.tlpSettings.Controls.Add(this.groupBoxFont, 0, 1);
            this.tlpSettings.Controls.Add(this.groupBoxDatabase, 1, 1);
            this.tlpSettings.Controls.Add(this.buttonSave, 0, 4);
            this.tlpSettings.Controls.Add(this.buttonCancel, 1, 4);
            this.tlpSettings.Controls.Add(this.groupBoxOptions, 0, 2);
            this.tlpSettings.Controls.Add(this.groupBoxHomeDirs, 0, 3);
            this.tlpSettings.Name = "tlpSettings";
            // 
            // groupBoxUpdates
            // 
            this.tlpSettings.SetColumnSpan(this.groupBoxUpdates, 2);
            this.groupBoxUpdates.Controls.Add(this.tlpUpdates);
            resources.ApplyResources(this.groupBoxUpdates, "groupBoxUpdates");
            this.groupBoxUpdates.Name = "groupBoxUpdates";
            this.groupBoxUpdates.TabStop = false;
            // 
            // tlpUpdates
            // 
            resources.ApplyResources(this.tlpUpdates, "tlpUpdates");
            this.tlpUpdates.Controls.Add(this.checkBoxUpdate, 0, 0);
            this.tlpUpdates.Controls.Add(this.labelUpdate, 1, 0);
            this.tlpUpdates.Controls.Add(this.buttonRestoreFactory, 2, 0);
            this.tlpUpdates.Controls.Add(this.checkBoxBetaUpdates, 0, 1);
            this.tlpUpdates.Controls.Add(this.labelBetaUpdates, 1, 1);
            this.tlpUpdates.Name = "tlpUpdates";
            // 
            // checkBoxUpdate
            // 
            resources.ApplyResources(this.checkBoxUpdate, "checkBoxUpdate");
            this.checkBoxUpdate.Name = "checkBoxUpdate";
            this.checkBoxUpdate.UseVisualStyleBackColor = true;
            // 
            // labelUpdate
            // 
            resources.ApplyResources(this.labelUpdate, "labelUpdate");
            this.labelUpdate.Name = "labelUpdate";
            // 
            // buttonRestoreFactory
            // 
            resources.ApplyResources(this.buttonRestoreFactory, "buttonRestoreFactory");
            this.buttonRestoreFactory.Name = "buttonRestoreFactory";
            this.tlpUpdates.SetRowSpan(this.buttonRestoreFactory, 2);
            this.buttonRestoreFactory.UseVisualStyleBackColor = true;
            this.buttonRestoreFactory.Click += new EventHandler(this.RestoreFactory_Click);
            // 
            // checkBoxBetaUpdates
            // 
            resources.ApplyResources(this.checkBoxBetaUpdates, "checkBoxBetaUpdates");
            this.checkBoxBetaUpdates.Name = "checkBoxBetaUpdates";
            this.checkBoxBetaUpdates.UseVisualStyleBackColor = true;
            // 
            // labelBetaUpdates
            // 
            resources.ApplyResources(this.labelBetaUpdates, "labelBetaUpdates");
            this.labelBetaUpdates.Name = "labelBetaUpdates";
            // 
            // groupBoxFont
            // 
            this.groupBoxFont.Controls.Add(this.tlpFont);
            resources.ApplyResources(this.groupBoxFont, "groupBoxFont");
            this.groupBoxFont.Name = "groupBoxFont";
            this.groupBoxFont.TabStop = false;
            // 
            // tlpFont
            // 
            resources.ApplyResources(this.tlpFont, "tlpFont");
            this.tlpFont.Controls.Add(this.labelFont, 0, 0);
            this.tlpFont.Controls.Add(this.fontDefault, 0, 1);
            this.tlpFont.Name = "tlpFont";
            // 
            // labelFont
            // 
            resources.ApplyResources(this.labelFont, "labelFont");
            this.labelFont.Name = "labelFont";
            // 
            // fontDefault
            // 
            this.fontDefault.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fontDefault.FormattingEnabled = true;
            resources.ApplyResources(this.fontDefault, "fontDefault");
            this.fontDefault.Name = "fontDefault";
            // 
            // groupBoxDatabase
            // 
            this.groupBoxDatabase.Controls.Add(this.tlpDatabase);
            resources.ApplyResources(this.groupBoxDatabase, "groupBoxDatabase");
            this.groupBoxDatabase.Name = "groupBoxDatabase";
            this.groupBoxDatabase.TabStop = false;
            // 
            // tlpDatabase
            // 
            resources.ApplyResources(this.tlpDatabase, "tlpDatabase");
            this.tlpDatabase.Controls.Add(this.buttonBackupDatabase, 0, 0);
            this.tlpDatabase.Controls.Add(this.buttonRestoreDatabase, 0, 1);
            this.tlpDatabase.Name = "tlpDatabase";
            // 
            // buttonBackupDatabase
            // 
            resources.ApplyResources(this.buttonBackupDatabase, "buttonBackupDatabase");
            this.buttonBackupDatabase.Name = "buttonBackupDatabase";
            this.buttonBackupDatabase.UseVisualStyleBackColor = true;
            this.buttonBackupDatabase.Click += new EventHandler(this.BackupDatabase_Click);
            // 
            // buttonRestoreDatabase
            // 
            resources.ApplyResources(this.buttonRestoreDatabase, "buttonRestoreDatabase");
            this.buttonRestoreDatabase.Name = "buttonRestoreDatabase";
            this.buttonRestoreDatabase.UseVisualStyleBackColor = true;
            this.buttonRestoreDatabase.Click += new EventHandler(this.RestoreDatabase_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.GuardarCambios_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.CancelButton_Click);
            // 
            // groupBoxOptions
            // 
            this.tlpSettings.SetColumnSpan(this.groupBoxOptions, 2);
            this.groupBoxOptions.Controls.Add(this.tlpOptions);
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.TabStop = false;
            // 
            // tlpOptions
            // 
            resources.ApplyResources(this.tlpOptions, "tlpOptions");
            this.tlpOptions.Controls.Add(this.checkBoxWarning, 0, 0);
            this.tlpOptions.Controls.Add(this.labelWarning, 1, 0);
            this.tlpOptions.Controls.Add(this.checkBoxGameCustomPath, 0, 1);
            this.tlpOptions.Controls.Add(this.labelGameCustomPath, 1, 1);
            this.tlpOptions.Name = "tlpOptions";
            // 
            // checkBoxWarning
            // 
            resources.ApplyResources(this.checkBoxWarning, "checkBoxWarning");
            this.checkBoxWarning.Name = "checkBoxWarning";
            this.checkBoxWarning.UseVisualStyleBackColor = true;
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // checkBoxGameCustomPath
            // 
            resources.ApplyResources(this.checkBoxGameCustomPath, "checkBoxGameCustomPath");
            this.checkBoxGameCustomPath.Name = "checkBoxGameCustomPath";
            this.checkBoxGameCustomPath.UseVisualStyleBackColor = true;
            // 
            // labelGameCustomPath
            // 
            resources.ApplyResources(this.labelGameCustomPath, "labelGameCustomPath");
            this.labelGameCustomPath.Name = "labelGameCustomPath";
            // 
            // groupBoxHomeDirs
            // 
            this.tlpSettings.SetColumnSpan(this.groupBoxHomeDirs, 2);
            this.groupBoxHomeDirs.Controls.Add(this.tlpHomeDirs);
            resources.ApplyResources(this.groupBoxHomeDirs, "groupBoxHomeDirs");
            this.groupBoxHomeDirs.Name = "groupBoxHomeDirs";
            this.groupBoxHomeDirs.TabStop = false;
            // 
            // tlpHomeDirs
            // 
            resources.ApplyResources(this.tlpHomeDirs, "tlpHomeDirs");
            this.tlpHomeDirs.Controls.Add(this.groupBoxATS, 0, 0);
            this.tlpHomeDirs.Controls.Add(this.groupBoxETS2, 1, 0);
            this.tlpHomeDirs.Name = "tlpHomeDirs";
            // 
            // groupBoxATS
            // 
            this.groupBoxATS.Controls.Add(this.tlpATS);
            resources.ApplyResources(this.groupBoxATS, "groupBoxATS");
            this.groupBoxATS.Name = "groupBoxATS";
            this.groupBoxATS.TabStop = false;
            // 
            // tlpATS
            // 
            resources.ApplyResources(this.tlpATS, "tlpATS");
            this.tlpATS.Controls.Add(this.labelATSPath, 0, 0);
            this.tlpATS.Controls.Add(this.tbHomeATSPath, 1, 0);
            this.tlpATS.Controls.Add(this.clearATS, 0, 1);
            this.tlpATS.Controls.Add(this.browseATS, 2, 1);
            this.tlpATS.Name = "tlpATS";
            // 
            // labelATSPath
            // 
            resources.ApplyResources(this.labelATSPath, "labelATSPath");
            this.labelATSPath.Name = "labelATSPath";
            // 
            // tbHomeATSPath
            // 
            resources.ApplyResources(this.tbHomeATSPath, "tbHomeATSPath");
            this.tlpATS.SetColumnSpan(this.tbHomeATSPath, 3);
            this.tbHomeATSPath.Name = "tbHomeATSPath";
            this.tbHomeATSPath.ReadOnly = true;
            // 
            // clearATS
            // 
            resources.ApplyResources(this.clearATS, "clearATS");
            this.tlpATS.SetColumnSpan(this.clearATS, 2);
            this.clearATS.Name = "clearATS";
            this.clearATS.UseVisualStyleBackColor = true;
            this.clearATS.Click += new EventHandler(this.Clear_Click);
            // 
            // browseATS
            // 
            resources.ApplyResources(this.browseATS, "browseATS");
            this.tlpATS.SetColumnSpan(this.browseATS, 2);
            this.browseATS.Name = "browseATS";
            this.browseATS.UseVisualStyleBackColor = true;
            this.browseATS.Click += new EventHandler(this.BrowseHomeHOME_Click);
            // 
            // groupBoxETS2
            // 
            this.groupBoxETS2.Controls.Add(this.tlpETS2);
            resources.ApplyResources(this.groupBoxETS2, "groupBoxETS2");
            this.groupBoxETS2.Name = "groupBoxETS2";
            this.groupBoxETS2.TabStop = false;
            // 
            // tlpETS2
            // 
            resources.ApplyResources(this.tlpETS2, "tlpETS2");
            this.tlpETS2.Controls.Add(this.labelETS2Path, 0, 0);
            this.tlpETS2.Controls.Add(this.tbHomeETS2Path, 1, 0);
            this.tlpETS2.Controls.Add(this.clearETS2, 0, 1);
            this.tlpETS2.Controls.Add(this.browseETS2, 2, 1);
            this.tlpETS2.Name = "tlpETS2";
            // 
            // labelETS2Path
            // 
            resources.ApplyResources(this.labelETS2Path, "labelETS2Path");
            this.labelETS2Path.Name = "labelETS2Path";
            // 
            // tbHomeETS2Path
            // 
            resources.ApplyResources(this.tbHomeETS2Path, "tbHomeETS2Path");
            this.tlpETS2.SetColumnSpan(this.tbHomeETS2Path, 3);
            this.tbHomeETS2Path.Name = "tbHomeETS2Path";
            this.tbHomeETS2Path.ReadOnly = true;
            // 
            // clearETS2
            // 
            resources.ApplyResources(this.clearETS2, "clearETS2");
            this.tlpETS2.SetColumnSpan(this.clearETS2, 2);
            this.clearETS2.Name = "clearETS2";
            this.clearETS2.UseVisualStyleBackColor = true;
            this.clearETS2.Click += new EventHandler(this.Clear_Click);
            // 
            // browseETS2
            // 
            resources.ApplyResources(this.browseETS2, "browseETS2");
            this.tlpETS2.SetColumnSpan(this.browseETS2, 2);
            this.browseETS2.Name = "browseETS2";
            this.browseETS2.UseVisualStyleBackColor = true;
            this.browseETS2.Click += new EventHandler(this.BrowseHomeHOME_Click);
            // 
            // frmSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpSettings);
            this.MaximizeBox = false;
            this.Name = "frmSettings";
            this.Load += new EventHandler(this.Settings_Load);
            this.tlpSettings.ResumeLayout(false);
            this.tlpSettings.PerformLayout();
            this.groupBoxUpdates.ResumeLayout(false);
            this.tlpUpdates.ResumeLayout(false);
            this.tlpUpdates.PerformLayout();
            this.groupBoxFont.ResumeLayout(false);
            this.tlpFont.ResumeLayout(false);
            this.tlpFont.PerformLayout();
            this.groupBoxDatabase.ResumeLayout(false);
            this.tlpDatabase.ResumeLayout(false);
            this.tlpDatabase.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.tlpOptions.ResumeLayout(false);
            this.tlpOptions.PerformLayout();
            this.groupBoxHomeDirs.ResumeLayout(false);
            this.tlpHomeDirs.ResumeLayout(false);
            this.groupBoxATS.ResumeLayout(false);
            this.tlpATS.ResumeLayout(false);
            this.tlpATS.PerformLayout();
            this.groupBoxETS2.ResumeLayout(false);
            this.tlpETS2.ResumeLayout(false);
            this.tlpETS2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Muestra un mensaje personalizado
        /// </summary>
        private DialogResult ShowMessage_AutoClosingCMessageBox(string title, MessageBoxButtons btns)
        {
            // Callback passed to AutoClosingMessageBox.Factory. title is the title given to the
            // factory, and the text is always ImportInProgress.
            return MessageBox.Show(this, Properties.SettingsFormMessages.ImportInProgress, title, btns, MessageBoxIcon.Warning);
        }
    }
}
