using App.Strings;

namespace SyteZa
{
    partial class frmMainForm
    {
        /// <summary>
        /// Set up the entire user interface.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainForm));
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            pbProjectProgress = new System.Windows.Forms.ProgressBar();
            lblProjectProgress = new System.Windows.Forms.Label();
            msMenu = new System.Windows.Forms.MenuStrip();
            mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            ofdLoadProject = new System.Windows.Forms.ToolStripMenuItem();
            sdrSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            sdrSaveProjectAs = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileImport = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileExport = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileExportFirst = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileExportSecond = new System.Windows.Forms.ToolStripMenuItem();
            xliXLS = new System.Windows.Forms.ToolStripMenuItem();
            xliXLSExcelFile = new System.Windows.Forms.ToolStripMenuItem();
            xliXLSGoogleSheets = new System.Windows.Forms.ToolStripMenuItem();
            xliRPY = new System.Windows.Forms.ToolStripMenuItem();
            xliRPYAllDialogue = new System.Windows.Forms.ToolStripMenuItem();
            xliRPYDialogueInSelectedFile = new System.Windows.Forms.ToolStripMenuItem();
            xliRPYOnlyUntranslatedDialogue = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            mnutRenPyEnvironment = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpOther = new System.Windows.Forms.ToolStripMenuItem();
            mnuEditorHelp = new System.Windows.Forms.ToolStripMenuItem();
            tlpProgressBar = new System.Windows.Forms.TableLayoutPanel();
            tbcMain = new System.Windows.Forms.TabControl();
            tbpProjectStartup = new System.Windows.Forms.TabPage();
            tlpProjectStartup = new System.Windows.Forms.TableLayoutPanel();
            grpProjectManagement = new System.Windows.Forms.GroupBox();
            tlpProjectManagement = new System.Windows.Forms.TableLayoutPanel();
            lblProjectGame = new System.Windows.Forms.Label();
            lblProjectOutputFolder = new System.Windows.Forms.Label();
            lblProjectLanguage = new System.Windows.Forms.Label();
            cmbProjectGame = new System.Windows.Forms.ComboBox();
            cmbProjectLanguage = new System.Windows.Forms.ComboBox();
            grpFileManagement = new System.Windows.Forms.GroupBox();
            tlpFileManagement = new System.Windows.Forms.TableLayoutPanel();
            lblFileType = new System.Windows.Forms.Label();
            lblFilter = new System.Windows.Forms.Label();
            lblSort = new System.Windows.Forms.Label();
            cmbFileType = new System.Windows.Forms.ComboBox();
            cmbFilter = new System.Windows.Forms.ComboBox();
            lblFileSearch = new System.Windows.Forms.Label();
            cmbFileSearch = new System.Windows.Forms.ComboBox();
            cmbSort = new System.Windows.Forms.ComboBox();
            btnCollapseAll = new System.Windows.Forms.Button();
            btnExpandAll = new System.Windows.Forms.Button();
            grpFileEditToolTray = new System.Windows.Forms.GroupBox();
            tlpFileEditToolTray = new System.Windows.Forms.TableLayoutPanel();
            lblFileEditExport = new System.Windows.Forms.Label();
            cmbFileEditExport = new System.Windows.Forms.ComboBox();
            lblFileEditImport = new System.Windows.Forms.Label();
            cmbFileEditReload = new System.Windows.Forms.ComboBox();
            cmbFileEditImport = new System.Windows.Forms.ComboBox();
            lblFileEditLanguage = new System.Windows.Forms.Label();
            btnFileEditReload = new System.Windows.Forms.Button();
            btnFileEditSave = new System.Windows.Forms.Button();
            btnFileEditSaveAll = new System.Windows.Forms.Button();
            btnFileEditDelete = new System.Windows.Forms.Button();
            pbFileEditToolTrayTooltip = new System.Windows.Forms.PictureBox();
            lblFileEditEncoding = new System.Windows.Forms.Label();
            cmbFileEditEncoding = new System.Windows.Forms.ComboBox();
            grpFileEditGlobalEditorSettings = new System.Windows.Forms.GroupBox();
            tlpFileEditGlobalEditorSettings = new System.Windows.Forms.TableLayoutPanel();
            chkFileEditGlobalEditorSettingsAutoSave = new System.Windows.Forms.CheckBox();
            cmbFileEditGlobalEditorSettingsAutoReload = new System.Windows.Forms.ComboBox();
            tlpFileEditGlobalEditorSettingsAutoWidth = new System.Windows.Forms.TableLayoutPanel();
            chkFileEditGlobalEditorSettingsAutoWidth = new System.Windows.Forms.CheckBox();
            chkFileEditGlobalEditorSettingsAutoHeight = new System.Windows.Forms.CheckBox();
            chkFileEditGlobalEditorSettingsAutoPositionX = new System.Windows.Forms.CheckBox();
            chkFileEditGlobalEditorSettingsAutoPositionY = new System.Windows.Forms.CheckBox();
            chkFileEditGlobalEditorSettingsCreateTranslationFiles = new System.Windows.Forms.CheckBox();
            btnFileEditDetectLanguageEncoding = new System.Windows.Forms.Button();
            cmbFileEditLanguageCodes = new System.Windows.Forms.ComboBox();
            lbcWorkspace = new System.Windows.Forms.ListBox();
            tbpCodeEditor = new System.Windows.Forms.TabPage();
            tlpEditorTabs = new System.Windows.Forms.TableLayoutPanel();
            lbcDialogueEditor = new System.Windows.Forms.ListBox();
            grpLabelManagement = new System.Windows.Forms.GroupBox();
            tlpLabelManagement = new System.Windows.Forms.TableLayoutPanel();
            lblLabelsAmountRenPySL = new System.Windows.Forms.Label();
            lblLabelsAmountTL = new System.Windows.Forms.Label();
            lblLabelsRenPySL = new System.Windows.Forms.Label();
            cmbLabelsAmountRenPySL = new System.Windows.Forms.ComboBox();
            cmbLabelsAmountTL = new System.Windows.Forms.ComboBox();
            grpLabelLineCount = new System.Windows.Forms.GroupBox();
            tlpLabelLineCount = new System.Windows.Forms.TableLayoutPanel();
            lblLabelLinesRenPySL = new System.Windows.Forms.Label();
            lblLabelLinesTL = new System.Windows.Forms.Label();
            lblLabelLinesTLOfRenPySL = new System.Windows.Forms.Label();
            cmbLabelLinesRenPySL = new System.Windows.Forms.ComboBox();
            cmbLabelLinesTL = new System.Windows.Forms.ComboBox();
            lblLabelLinesSearch = new System.Windows.Forms.Label();
            cmbLabelLinesSearch = new System.Windows.Forms.ComboBox();
            cmbLabelLinesTLOfRenPySL = new System.Windows.Forms.ComboBox();
            grpLabelActions = new System.Windows.Forms.GroupBox();
            tlpLabelActions = new System.Windows.Forms.TableLayoutPanel();
            lblLabelActionsFile = new System.Windows.Forms.Label();
            cmbLabelActionsFile = new System.Windows.Forms.ComboBox();
            lblLabelActionsPath = new System.Windows.Forms.Label();
            lblLabelActionsLanguage = new System.Windows.Forms.Label();
            btnLabelActionsReload = new System.Windows.Forms.Button();
            btnLabelActionsSave = new System.Windows.Forms.Button();
            btnLabelActionsRevert = new System.Windows.Forms.Button();
            btnLabelActionsDelete = new System.Windows.Forms.Button();
            pbLabelActionsTooltip = new System.Windows.Forms.PictureBox();
            grpLabelEditorSettings = new System.Windows.Forms.GroupBox();
            chkLabelSettingsManual = new System.Windows.Forms.CheckBox();
            cmbLabelFontName = new System.Windows.Forms.ComboBox();
            cmbLabelActionsLanguage = new System.Windows.Forms.ComboBox();
            txbLabelActionsPath = new System.Windows.Forms.TextBox();
            lblLabelActionsEncoding = new System.Windows.Forms.Label();
            cmbLabelActionsEncoding = new System.Windows.Forms.ComboBox();
            tbpLineEditor = new System.Windows.Forms.TabPage();
            tlpLineEditing = new System.Windows.Forms.TableLayoutPanel();
            grpLineManipulation = new System.Windows.Forms.GroupBox();
            tlpLineManipulation = new System.Windows.Forms.TableLayoutPanel();
            btnLineAddNew = new System.Windows.Forms.Button();
            btnLineDelete = new System.Windows.Forms.Button();
            grpLineTranslation = new System.Windows.Forms.GroupBox();
            tlpLineTranslation = new System.Windows.Forms.TableLayoutPanel();
            lblLineTranslationRenPySL = new System.Windows.Forms.Label();
            cmbLineTranslationRenPySL = new System.Windows.Forms.ComboBox();
            lblLineTranslationTL = new System.Windows.Forms.Label();
            cmbLineTranslationTL = new System.Windows.Forms.ComboBox();
            btnLineSave = new System.Windows.Forms.Button();
            lblLineSpeakerRenPySL = new System.Windows.Forms.Label();
            cmbLineSpeakerList = new System.Windows.Forms.ComboBox();
            tbpSyteZaTools = new System.Windows.Forms.TabPage();
            tlpSyteZaTools = new System.Windows.Forms.TableLayoutPanel();
            grpMassAction = new System.Windows.Forms.GroupBox();
            tlpMassAction = new System.Windows.Forms.TableLayoutPanel();
            btnMassActionEditAdd = new System.Windows.Forms.Button();
            btnMassActionEditRemove = new System.Windows.Forms.Button();
            lblMassActionEditRemove = new System.Windows.Forms.Label();
            lblMassActionFileAdd = new System.Windows.Forms.Label();
            btnMassActionFileAdd = new System.Windows.Forms.Button();
            btnMassActionFileRemove = new System.Windows.Forms.Button();
            lblMassActionCountAdd = new System.Windows.Forms.Label();
            btnMassActionEditNamesToDialogue = new System.Windows.Forms.Button();
            lblMassActionFileRemove = new System.Windows.Forms.Label();
            btnMassActionFileNamesToDialogue = new System.Windows.Forms.Button();
            lblMassActionCountRemove = new System.Windows.Forms.Label();
            lblMassActionEditAdd = new System.Windows.Forms.Label();
            grpEncodingLib = new System.Windows.Forms.GroupBox();
            grpFlags = new System.Windows.Forms.GroupBox();
            tlpFlags = new System.Windows.Forms.TableLayoutPanel();
            pbFlag1 = new System.Windows.Forms.PictureBox();
            pbFlag2 = new System.Windows.Forms.PictureBox();
            pbFlag3 = new System.Windows.Forms.PictureBox();
            pbFlag4 = new System.Windows.Forms.PictureBox();
            pbFlag5 = new System.Windows.Forms.PictureBox();
            pbFlag6 = new System.Windows.Forms.PictureBox();
            tbpTestingStation = new System.Windows.Forms.TabPage();
            tlpTestingStation = new System.Windows.Forms.TableLayoutPanel();
            grpLanguageCodes = new System.Windows.Forms.GroupBox();
            tlpLanguageCodes = new System.Windows.Forms.TableLayoutPanel();
            lblLanguageCodesCode = new System.Windows.Forms.Label();
            txbLanguageCodesShortCode = new System.Windows.Forms.TextBox();
            lblLanguageCodesLanguage = new System.Windows.Forms.Label();
            lblLanguageCodesHint = new System.Windows.Forms.Label();
            txbLanguageCodesLanguage = new System.Windows.Forms.TextBox();
            pbLanguageCodesFlag = new System.Windows.Forms.PictureBox();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabPage2 = new System.Windows.Forms.TabPage();
            tlpSidePanel = new System.Windows.Forms.TableLayoutPanel();
            tlpMenuColor = new System.Windows.Forms.TableLayoutPanel();
            btnDarkMode = new System.Windows.Forms.RadioButton();
            btnLightMode = new System.Windows.Forms.RadioButton();
            btnResetConfigs = new System.Windows.Forms.Button();
            btnThemeSwitch = new CustomButton();
            grpProjectOverview = new System.Windows.Forms.GroupBox();
            tlpProjectOverview = new System.Windows.Forms.TableLayoutPanel();
            pbProjectOverviewImage = new System.Windows.Forms.PictureBox();
            btnProjectOverviewImage = new System.Windows.Forms.Button();
            cmbProjectOverview1 = new System.Windows.Forms.ComboBox();
            cmbProjectOverview2 = new System.Windows.Forms.ComboBox();
            cmbProjectOverview3 = new System.Windows.Forms.ComboBox();
            btnProjectOverviewAction2 = new System.Windows.Forms.Button();
            btnProjectOverviewAction3 = new System.Windows.Forms.Button();
            btnProjectOverviewAction1 = new System.Windows.Forms.Button();
            tlpProjectOverviewToggle = new System.Windows.Forms.TableLayoutPanel();
            btnProjectOverviewToggle = new CustomButton();
            lblProjectOverviewToggle = new System.Windows.Forms.Label();
            tlpSideButtons = new System.Windows.Forms.TableLayoutPanel();
            btnSidePanel1 = new System.Windows.Forms.Button();
            btnSidePanel2 = new System.Windows.Forms.Button();
            btnSidePanel3 = new System.Windows.Forms.Button();
            pbLogo2020 = new System.Windows.Forms.PictureBox();
            cmsSwitchFile = new System.Windows.Forms.ContextMenuStrip(components);
            cmsSwitchFileItem = new System.Windows.Forms.ToolStripMenuItem();
            cmsFiles = new System.Windows.Forms.ContextMenuStrip(components);
            cmsFile_NFO = new System.Windows.Forms.ToolStripMenuItem();
            cmsFileOpenInVSC = new System.Windows.Forms.ToolStripMenuItem();
            cmsFileOpenInRenPy = new System.Windows.Forms.ToolStripMenuItem();
            tlpMain.SuspendLayout();
            msMenu.SuspendLayout();
            tlpProgressBar.SuspendLayout();
            tbcMain.SuspendLayout();
            tbpProjectStartup.SuspendLayout();
            tlpProjectStartup.SuspendLayout();
            grpProjectManagement.SuspendLayout();
            tlpProjectManagement.SuspendLayout();
            grpFileManagement.SuspendLayout();
            tlpFileManagement.SuspendLayout();
            grpFileEditToolTray.SuspendLayout();
            tlpFileEditToolTray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbFileEditToolTrayTooltip).BeginInit();
            grpFileEditGlobalEditorSettings.SuspendLayout();
            tlpFileEditGlobalEditorSettings.SuspendLayout();
            tlpFileEditGlobalEditorSettingsAutoWidth.SuspendLayout();
            tbpCodeEditor.SuspendLayout();
            tlpEditorTabs.SuspendLayout();
            grpLabelManagement.SuspendLayout();
            tlpLabelManagement.SuspendLayout();
            grpLabelLineCount.SuspendLayout();
            tlpLabelLineCount.SuspendLayout();
            grpLabelActions.SuspendLayout();
            tlpLabelActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbLabelActionsTooltip).BeginInit();
            grpLabelEditorSettings.SuspendLayout();
            tbpLineEditor.SuspendLayout();
            tlpLineEditing.SuspendLayout();
            grpLineManipulation.SuspendLayout();
            tlpLineManipulation.SuspendLayout();
            grpLineTranslation.SuspendLayout();
            tlpLineTranslation.SuspendLayout();
            tbpSyteZaTools.SuspendLayout();
            tlpSyteZaTools.SuspendLayout();
            grpMassAction.SuspendLayout();
            tlpMassAction.SuspendLayout();
            grpFlags.SuspendLayout();
            tlpFlags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbFlag1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag6).BeginInit();
            tbpTestingStation.SuspendLayout();
            tlpTestingStation.SuspendLayout();
            grpLanguageCodes.SuspendLayout();
            tlpLanguageCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbLanguageCodesFlag).BeginInit();
            tlpSidePanel.SuspendLayout();
            tlpMenuColor.SuspendLayout();
            grpProjectOverview.SuspendLayout();
            tlpProjectOverview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbProjectOverviewImage).BeginInit();
            tlpProjectOverviewToggle.SuspendLayout();
            tlpSideButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbLogo2020).BeginInit();
            cmsSwitchFile.SuspendLayout();
            cmsFiles.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(tlpMain, StringDecoder.GetString269());
            tlpMain.Controls.Add(pbProjectProgress, 1, 2);
            tlpMain.Controls.Add(lblProjectProgress, 0, 2);
            tlpMain.Controls.Add(msMenu, 0, 0);
            tlpMain.Controls.Add(tlpProgressBar, 0, 1);
            tlpMain.Name = StringDecoder.GetString269();
            // 
            // pbProjectProgress
            // 
            resources.ApplyResources(pbProjectProgress, StringDecoder.GetString270());
            pbProjectProgress.Name = StringDecoder.GetString270();
            pbProjectProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblProjectProgress
            // 
            resources.ApplyResources(lblProjectProgress, StringDecoder.GetString271());
            lblProjectProgress.Name = StringDecoder.GetString271();
            // 
            // msMenu
            // 
            tlpMain.SetColumnSpan(msMenu, 2);
            resources.ApplyResources(msMenu, StringDecoder.GetString272());
            msMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            msMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFile, mnuFileImport, mnuFileExport, mnuHelp });
            msMenu.Name = StringDecoder.GetString272();
            // 
            // mnuFile
            // 
            mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFileNew, ofdLoadProject, sdrSaveProject, sdrSaveProjectAs });
            mnuFile.Name = StringDecoder.GetString273();
            resources.ApplyResources(mnuFile, StringDecoder.GetString273());
            // 
            // mnuFileNew
            // 
            mnuFileNew.Name = StringDecoder.GetString274();
            resources.ApplyResources(mnuFileNew, StringDecoder.GetString274());
            mnuFileNew.Click += mnuFileNew_Click;
            // 
            // ofdLoadProject
            // 
            ofdLoadProject.Name = StringDecoder.GetString275();
            resources.ApplyResources(ofdLoadProject, StringDecoder.GetString275());
            ofdLoadProject.Click += ofdLoadProject_Click;
            // 
            // sdrSaveProject
            // 
            sdrSaveProject.Name = StringDecoder.GetString276();
            resources.ApplyResources(sdrSaveProject, StringDecoder.GetString276());
            sdrSaveProject.Click += sdrSaveProject_Click;
            // 
            // sdrSaveProjectAs
            // 
            sdrSaveProjectAs.Name = StringDecoder.GetString277();
            resources.ApplyResources(sdrSaveProjectAs, StringDecoder.GetString277());
            sdrSaveProjectAs.Click += sdrSaveProjectAs_Click;
            // 
            // mnuFileImport
            // 
            mnuFileImport.Image = Properties.Resources.globe_with_meridians;
            resources.ApplyResources(mnuFileImport, StringDecoder.GetString278());
            mnuFileImport.Name = StringDecoder.GetString278();
            // 
            // mnuFileExport
            // 
            mnuFileExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFileExportFirst, mnuFileExportSecond, xliXLS, xliRPY });
            resources.ApplyResources(mnuFileExport, StringDecoder.GetString279());
            mnuFileExport.Name = StringDecoder.GetString279();
            // 
            // mnuFileExportFirst
            // 
            mnuFileExportFirst.Name = StringDecoder.GetString280();
            resources.ApplyResources(mnuFileExportFirst, StringDecoder.GetString280());
            mnuFileExportFirst.Click += mnuFileExportFirst_Click;
            // 
            // mnuFileExportSecond
            // 
            mnuFileExportSecond.Name = StringDecoder.GetString281();
            resources.ApplyResources(mnuFileExportSecond, StringDecoder.GetString281());
            mnuFileExportSecond.Click += mnuFileExportSecond_Click;
            // 
            // xliXLS
            // 
            xliXLS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { xliXLSExcelFile, xliXLSGoogleSheets });
            xliXLS.Name = StringDecoder.GetString282();
            resources.ApplyResources(xliXLS, StringDecoder.GetString282());
            // 
            // xliXLSExcelFile
            // 
            xliXLSExcelFile.Name = StringDecoder.GetString283();
            resources.ApplyResources(xliXLSExcelFile, StringDecoder.GetString283());
            xliXLSExcelFile.Click += xliXLSExcelFile_Click;
            // 
            // xliXLSGoogleSheets
            // 
            xliXLSGoogleSheets.Name = StringDecoder.GetString284();
            resources.ApplyResources(xliXLSGoogleSheets, StringDecoder.GetString284());
            xliXLSGoogleSheets.Click += xliXLSGoogleSheets_Click;
            // 
            // xliRPY
            // 
            xliRPY.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { xliRPYAllDialogue, xliRPYDialogueInSelectedFile, xliRPYOnlyUntranslatedDialogue });
            xliRPY.Name = StringDecoder.GetString285();
            resources.ApplyResources(xliRPY, StringDecoder.GetString285());
            // 
            // xliRPYAllDialogue
            // 
            xliRPYAllDialogue.Name = StringDecoder.GetString286();
            resources.ApplyResources(xliRPYAllDialogue, StringDecoder.GetString286());
            xliRPYAllDialogue.Click += xliRPYAllDialogue_Click;
            // 
            // xliRPYDialogueInSelectedFile
            // 
            xliRPYDialogueInSelectedFile.Name = StringDecoder.GetString287();
            resources.ApplyResources(xliRPYDialogueInSelectedFile, StringDecoder.GetString287());
            xliRPYDialogueInSelectedFile.Click += xliRPYDialogueInSelectedFile_Click;
            // 
            // xliRPYOnlyUntranslatedDialogue
            // 
            resources.ApplyResources(xliRPYOnlyUntranslatedDialogue, StringDecoder.GetString288());
            xliRPYOnlyUntranslatedDialogue.Name = StringDecoder.GetString288();
            xliRPYOnlyUntranslatedDialogue.Click += xliRPYOnlyUntranslatedDialogue_Click;
            // 
            // mnuHelp
            // 
            mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnutRenPyEnvironment, mnuHelpOther, mnuEditorHelp });
            mnuHelp.Name = StringDecoder.GetString289();
            resources.ApplyResources(mnuHelp, StringDecoder.GetString289());
            // 
            // mnutRenPyEnvironment
            // 
            mnutRenPyEnvironment.Name = StringDecoder.GetString290();
            resources.ApplyResources(mnutRenPyEnvironment, StringDecoder.GetString290());
            mnutRenPyEnvironment.Click += mnutRenPyEnvironment_Click;
            // 
            // mnuHelpOther
            // 
            mnuHelpOther.Name = StringDecoder.GetString291();
            resources.ApplyResources(mnuHelpOther, StringDecoder.GetString291());
            mnuHelpOther.Click += mnuHelpOther_Click;
            // 
            // mnuEditorHelp
            // 
            mnuEditorHelp.Name = StringDecoder.GetString292();
            resources.ApplyResources(mnuEditorHelp, StringDecoder.GetString292());
            mnuEditorHelp.Click += mnuEditorHelp_Click;
            // 
            // tlpProgressBar
            // 
            resources.ApplyResources(tlpProgressBar, StringDecoder.GetString293());
            tlpMain.SetColumnSpan(tlpProgressBar, 2);
            tlpProgressBar.Controls.Add(tbcMain, 1, 0);
            tlpProgressBar.Controls.Add(tlpSidePanel, 0, 0);
            tlpProgressBar.Name = StringDecoder.GetString293();
            // 
            // tbcMain
            // 
            tbcMain.Controls.Add(tbpProjectStartup);
            tbcMain.Controls.Add(tbpCodeEditor);
            tbcMain.Controls.Add(tbpLineEditor);
            tbcMain.Controls.Add(tbpSyteZaTools);
            tbcMain.Controls.Add(tbpTestingStation);
            tbcMain.Controls.Add(tabPage1);
            tbcMain.Controls.Add(tabPage2);
            resources.ApplyResources(tbcMain, StringDecoder.GetString294());
            tbcMain.Name = StringDecoder.GetString294();
            tbcMain.SelectedIndex = 0;
            // 
            // tbpProjectStartup
            // 
            tbpProjectStartup.Controls.Add(tlpProjectStartup);
            resources.ApplyResources(tbpProjectStartup, StringDecoder.GetString295());
            tbpProjectStartup.Name = StringDecoder.GetString295();
            tbpProjectStartup.UseVisualStyleBackColor = true;
            // 
            // tlpProjectStartup
            // 
            resources.ApplyResources(tlpProjectStartup, StringDecoder.GetString296());
            tlpProjectStartup.Controls.Add(grpProjectManagement, 0, 0);
            tlpProjectStartup.Controls.Add(grpFileManagement, 0, 1);
            tlpProjectStartup.Controls.Add(grpFileEditToolTray, 0, 2);
            tlpProjectStartup.Controls.Add(lbcWorkspace, 0, 3);
            tlpProjectStartup.Name = StringDecoder.GetString296();
            // 
            // grpProjectManagement
            // 
            grpProjectManagement.Controls.Add(tlpProjectManagement);
            resources.ApplyResources(grpProjectManagement, StringDecoder.GetString297());
            grpProjectManagement.Name = StringDecoder.GetString297();
            grpProjectManagement.TabStop = false;
            // 
            // tlpProjectManagement
            // 
            resources.ApplyResources(tlpProjectManagement, StringDecoder.GetString298());
            tlpProjectManagement.Controls.Add(lblProjectGame, 1, 0);
            tlpProjectManagement.Controls.Add(lblProjectOutputFolder, 2, 0);
            tlpProjectManagement.Controls.Add(lblProjectLanguage, 0, 1);
            tlpProjectManagement.Controls.Add(cmbProjectGame, 1, 1);
            tlpProjectManagement.Controls.Add(cmbProjectLanguage, 2, 1);
            tlpProjectManagement.Name = StringDecoder.GetString298();
            // 
            // lblProjectGame
            // 
            resources.ApplyResources(lblProjectGame, StringDecoder.GetString299());
            lblProjectGame.Name = StringDecoder.GetString299();
            // 
            // lblProjectOutputFolder
            // 
            resources.ApplyResources(lblProjectOutputFolder, StringDecoder.GetString300());
            lblProjectOutputFolder.Name = StringDecoder.GetString300();
            // 
            // lblProjectLanguage
            // 
            resources.ApplyResources(lblProjectLanguage, StringDecoder.GetString301());
            lblProjectLanguage.Name = StringDecoder.GetString301();
            // 
            // cmbProjectGame
            // 
            resources.ApplyResources(cmbProjectGame, StringDecoder.GetString302());
            cmbProjectGame.FormattingEnabled = true;
            cmbProjectGame.Name = StringDecoder.GetString302();
            cmbProjectGame.DropDown += cmbProjectGame_DropDown;
            cmbProjectGame.DropDownClosed += cmbProjectGame_DropDownClosed;
            // 
            // cmbProjectLanguage
            // 
            resources.ApplyResources(cmbProjectLanguage, StringDecoder.GetString303());
            cmbProjectLanguage.FormattingEnabled = true;
            cmbProjectLanguage.Name = StringDecoder.GetString303();
            cmbProjectLanguage.DropDown += cmbProjectLanguage_DropDown;
            cmbProjectLanguage.DropDownClosed += cmbProjectLanguage_DropDownClosed;
            // 
            // grpFileManagement
            // 
            grpFileManagement.Controls.Add(tlpFileManagement);
            resources.ApplyResources(grpFileManagement, StringDecoder.GetString304());
            grpFileManagement.Name = StringDecoder.GetString304();
            grpFileManagement.TabStop = false;
            // 
            // tlpFileManagement
            // 
            resources.ApplyResources(tlpFileManagement, StringDecoder.GetString305());
            tlpFileManagement.Controls.Add(lblFileType, 1, 0);
            tlpFileManagement.Controls.Add(lblFilter, 2, 0);
            tlpFileManagement.Controls.Add(lblSort, 0, 1);
            tlpFileManagement.Controls.Add(cmbFileType, 1, 1);
            tlpFileManagement.Controls.Add(cmbFilter, 2, 1);
            tlpFileManagement.Controls.Add(lblFileSearch, 0, 2);
            tlpFileManagement.Controls.Add(cmbFileSearch, 1, 2);
            tlpFileManagement.Controls.Add(cmbSort, 2, 2);
            tlpFileManagement.Controls.Add(btnCollapseAll, 4, 1);
            tlpFileManagement.Controls.Add(btnExpandAll, 3, 1);
            tlpFileManagement.Name = StringDecoder.GetString305();
            // 
            // lblFileType
            // 
            resources.ApplyResources(lblFileType, StringDecoder.GetString306());
            lblFileType.Name = StringDecoder.GetString306();
            // 
            // lblFilter
            // 
            resources.ApplyResources(lblFilter, StringDecoder.GetString307());
            lblFilter.Name = StringDecoder.GetString307();
            // 
            // lblSort
            // 
            resources.ApplyResources(lblSort, StringDecoder.GetString308());
            lblSort.Name = StringDecoder.GetString308();
            // 
            // cmbFileType
            // 
            resources.ApplyResources(cmbFileType, StringDecoder.GetString309());
            cmbFileType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbFileType.FormattingEnabled = true;
            cmbFileType.Name = StringDecoder.GetString309();
            cmbFileType.DrawItem += frmMainForm_DrawItemHorizontalMargin;
            cmbFileType.DropDown += cmbFileType_DropDown;
            cmbFileType.MeasureItem += frmMainForm_DrawItemHorizontalMargin;
            cmbFileType.DropDownClosed += cmbFileType_DropDownClosed;
            // 
            // cmbFilter
            // 
            resources.ApplyResources(cmbFilter, StringDecoder.GetString310());
            cmbFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbFilter.FormattingEnabled = true;
            cmbFilter.Name = StringDecoder.GetString310();
            cmbFilter.DrawItem += frmMainForm_DrawItemVerticalMargin;
            cmbFilter.DropDown += cmbFilter_DropDown;
            cmbFilter.MeasureItem += frmMainForm_DrawItemVerticalMargin;
            cmbFilter.DropDownClosed += cmbFilter_DropDownClosed;
            // 
            // lblFileSearch
            // 
            resources.ApplyResources(lblFileSearch, StringDecoder.GetString311());
            lblFileSearch.Name = StringDecoder.GetString311();
            // 
            // cmbFileSearch
            // 
            resources.ApplyResources(cmbFileSearch, StringDecoder.GetString312());
            cmbFileSearch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbFileSearch.FormattingEnabled = true;
            cmbFileSearch.Name = StringDecoder.GetString312();
            cmbFileSearch.DrawItem += frmMainForm_DrawItemHorizontalMargin;
            cmbFileSearch.DropDown += cmbFileSearch_DropDown;
            cmbFileSearch.MeasureItem += frmMainForm_DrawItemHorizontalMargin;
            cmbFileSearch.DropDownClosed += cmbFileSearch_DropDownClosed;
            // 
            // cmbSort
            // 
            resources.ApplyResources(cmbSort, StringDecoder.GetString313());
            cmbSort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbSort.FormattingEnabled = true;
            cmbSort.Name = StringDecoder.GetString313();
            cmbSort.DrawItem += frmMainForm_DrawItemVerticalMargin;
            cmbSort.DropDown += cmbSort_DropDown;
            cmbSort.MeasureItem += frmMainForm_DrawItemVerticalMargin;
            cmbSort.DropDownClosed += cmbSort_DropDownClosed;
            // 
            // btnCollapseAll
            // 
            resources.ApplyResources(btnCollapseAll, StringDecoder.GetString314());
            btnCollapseAll.Name = StringDecoder.GetString314();
            tlpFileManagement.SetRowSpan(btnCollapseAll, 2);
            btnCollapseAll.UseVisualStyleBackColor = true;
            btnCollapseAll.Click += btnCollapseAll_Click;
            // 
            // btnExpandAll
            // 
            resources.ApplyResources(btnExpandAll, StringDecoder.GetString315());
            btnExpandAll.Name = StringDecoder.GetString315();
            tlpFileManagement.SetRowSpan(btnExpandAll, 2);
            btnExpandAll.UseVisualStyleBackColor = true;
            btnExpandAll.Click += btnExpandAll_Click;
            // 
            // grpFileEditToolTray
            // 
            grpFileEditToolTray.Controls.Add(tlpFileEditToolTray);
            resources.ApplyResources(grpFileEditToolTray, StringDecoder.GetString316());
            grpFileEditToolTray.Name = StringDecoder.GetString316();
            grpFileEditToolTray.TabStop = false;
            // 
            // tlpFileEditToolTray
            // 
            resources.ApplyResources(tlpFileEditToolTray, StringDecoder.GetString317());
            tlpFileEditToolTray.Controls.Add(lblFileEditExport, 0, 0);
            tlpFileEditToolTray.Controls.Add(cmbFileEditExport, 1, 0);
            tlpFileEditToolTray.Controls.Add(lblFileEditImport, 0, 1);
            tlpFileEditToolTray.Controls.Add(cmbFileEditReload, 3, 1);
            tlpFileEditToolTray.Controls.Add(cmbFileEditImport, 1, 1);
            tlpFileEditToolTray.Controls.Add(lblFileEditLanguage, 3, 2);
            tlpFileEditToolTray.Controls.Add(btnFileEditReload, 1, 3);
            tlpFileEditToolTray.Controls.Add(btnFileEditSave, 3, 3);
            tlpFileEditToolTray.Controls.Add(btnFileEditSaveAll, 1, 4);
            tlpFileEditToolTray.Controls.Add(btnFileEditDelete, 3, 4);
            tlpFileEditToolTray.Controls.Add(pbFileEditToolTrayTooltip, 5, 0);
            tlpFileEditToolTray.Controls.Add(lblFileEditEncoding, 0, 2);
            tlpFileEditToolTray.Controls.Add(cmbFileEditEncoding, 1, 2);
            tlpFileEditToolTray.Controls.Add(grpFileEditGlobalEditorSettings, 6, 0);
            tlpFileEditToolTray.Controls.Add(btnFileEditDetectLanguageEncoding, 2, 2);
            tlpFileEditToolTray.Controls.Add(cmbFileEditLanguageCodes, 4, 2);
            tlpFileEditToolTray.Name = StringDecoder.GetString317();
            // 
            // lblFileEditExport
            // 
            resources.ApplyResources(lblFileEditExport, StringDecoder.GetString318());
            lblFileEditExport.Name = StringDecoder.GetString318();
            // 
            // cmbFileEditExport
            // 
            resources.ApplyResources(cmbFileEditExport, StringDecoder.GetString319());
            tlpFileEditToolTray.SetColumnSpan(cmbFileEditExport, 4);
            cmbFileEditExport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbFileEditExport.DropDownHeight = 471;
            cmbFileEditExport.DropDownWidth = 241;
            cmbFileEditExport.FormattingEnabled = true;
            cmbFileEditExport.Name = StringDecoder.GetString319();
            cmbFileEditExport.DrawItem += frmMainForm_DrawItem;
            cmbFileEditExport.DropDown += cmbFileEditExport_DropDown;
            cmbFileEditExport.MeasureItem += frmMainForm_DrawItem;
            cmbFileEditExport.DropDownClosed += cmbFileEditExport_DropDownClosed;
            // 
            // lblFileEditImport
            // 
            resources.ApplyResources(lblFileEditImport, StringDecoder.GetString320());
            lblFileEditImport.Name = StringDecoder.GetString320();
            // 
            // cmbFileEditReload
            // 
            resources.ApplyResources(cmbFileEditReload, StringDecoder.GetString321());
            tlpFileEditToolTray.SetColumnSpan(cmbFileEditReload, 3);
            cmbFileEditReload.DropDownHeight = 210;
            cmbFileEditReload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFileEditReload.FormattingEnabled = true;
            cmbFileEditReload.Name = StringDecoder.GetString321();
            // 
            // cmbFileEditImport
            // 
            resources.ApplyResources(cmbFileEditImport, StringDecoder.GetString322());
            tlpFileEditToolTray.SetColumnSpan(cmbFileEditImport, 2);
            cmbFileEditImport.DropDownHeight = 210;
            cmbFileEditImport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFileEditImport.FormattingEnabled = true;
            cmbFileEditImport.Name = StringDecoder.GetString322();
            // 
            // lblFileEditLanguage
            // 
            resources.ApplyResources(lblFileEditLanguage, StringDecoder.GetString323());
            lblFileEditLanguage.Name = StringDecoder.GetString323();
            // 
            // btnFileEditReload
            // 
            resources.ApplyResources(btnFileEditReload, StringDecoder.GetString324());
            tlpFileEditToolTray.SetColumnSpan(btnFileEditReload, 2);
            btnFileEditReload.Name = StringDecoder.GetString324();
            btnFileEditReload.UseVisualStyleBackColor = true;
            btnFileEditReload.Click += btnFileEditReload_Click;
            // 
            // btnFileEditSave
            // 
            resources.ApplyResources(btnFileEditSave, StringDecoder.GetString325());
            tlpFileEditToolTray.SetColumnSpan(btnFileEditSave, 2);
            btnFileEditSave.Name = StringDecoder.GetString325();
            btnFileEditSave.UseVisualStyleBackColor = true;
            btnFileEditSave.Click += btnFileSaveSingle_Click;
            // 
            // btnFileEditSaveAll
            // 
            resources.ApplyResources(btnFileEditSaveAll, StringDecoder.GetString326());
            tlpFileEditToolTray.SetColumnSpan(btnFileEditSaveAll, 2);
            btnFileEditSaveAll.Name = StringDecoder.GetString326();
            btnFileEditSaveAll.UseVisualStyleBackColor = true;
            btnFileEditSaveAll.Click += btnFileSaveAll_Click;
            // 
            // btnFileEditDelete
            // 
            resources.ApplyResources(btnFileEditDelete, StringDecoder.GetString327());
            tlpFileEditToolTray.SetColumnSpan(btnFileEditDelete, 2);
            btnFileEditDelete.Name = StringDecoder.GetString327();
            btnFileEditDelete.UseVisualStyleBackColor = true;
            btnFileEditDelete.Click += btnFileEditDelete_Click;
            // 
            // pbFileEditToolTrayTooltip
            // 
            resources.ApplyResources(pbFileEditToolTrayTooltip, StringDecoder.GetString328());
            pbFileEditToolTrayTooltip.Image = Properties.Resources.information_icon;
            pbFileEditToolTrayTooltip.Name = StringDecoder.GetString328();
            pbFileEditToolTrayTooltip.TabStop = false;
            // 
            // lblFileEditEncoding
            // 
            resources.ApplyResources(lblFileEditEncoding, StringDecoder.GetString329());
            lblFileEditEncoding.Name = StringDecoder.GetString329();
            // 
            // cmbFileEditEncoding
            // 
            resources.ApplyResources(cmbFileEditEncoding, StringDecoder.GetString330());
            cmbFileEditEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFileEditEncoding.FormattingEnabled = true;
            cmbFileEditEncoding.Name = StringDecoder.GetString330();
            // 
            // grpFileEditGlobalEditorSettings
            // 
            grpFileEditGlobalEditorSettings.Controls.Add(tlpFileEditGlobalEditorSettings);
            resources.ApplyResources(grpFileEditGlobalEditorSettings, StringDecoder.GetString331());
            grpFileEditGlobalEditorSettings.Name = StringDecoder.GetString331();
            tlpFileEditToolTray.SetRowSpan(grpFileEditGlobalEditorSettings, 5);
            grpFileEditGlobalEditorSettings.TabStop = false;
            // 
            // tlpFileEditGlobalEditorSettings
            // 
            resources.ApplyResources(tlpFileEditGlobalEditorSettings, StringDecoder.GetString332());
            tlpFileEditGlobalEditorSettings.Controls.Add(chkFileEditGlobalEditorSettingsAutoSave, 0, 1);
            tlpFileEditGlobalEditorSettings.Controls.Add(cmbFileEditGlobalEditorSettingsAutoReload, 0, 0);
            tlpFileEditGlobalEditorSettings.Controls.Add(tlpFileEditGlobalEditorSettingsAutoWidth, 0, 2);
            tlpFileEditGlobalEditorSettings.Name = StringDecoder.GetString332();
            // 
            // chkFileEditGlobalEditorSettingsAutoSave
            // 
            resources.ApplyResources(chkFileEditGlobalEditorSettingsAutoSave, StringDecoder.GetString333());
            chkFileEditGlobalEditorSettingsAutoSave.Name = StringDecoder.GetString333();
            chkFileEditGlobalEditorSettingsAutoSave.UseVisualStyleBackColor = true;
            // 
            // cmbFileEditGlobalEditorSettingsAutoReload
            // 
            resources.ApplyResources(cmbFileEditGlobalEditorSettingsAutoReload, StringDecoder.GetString334());
            cmbFileEditGlobalEditorSettingsAutoReload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFileEditGlobalEditorSettingsAutoReload.FormattingEnabled = true;
            cmbFileEditGlobalEditorSettingsAutoReload.Name = StringDecoder.GetString334();
            // 
            // tlpFileEditGlobalEditorSettingsAutoWidth
            // 
            resources.ApplyResources(tlpFileEditGlobalEditorSettingsAutoWidth, StringDecoder.GetString335());
            tlpFileEditGlobalEditorSettingsAutoWidth.Controls.Add(chkFileEditGlobalEditorSettingsAutoWidth, 0, 0);
            tlpFileEditGlobalEditorSettingsAutoWidth.Controls.Add(chkFileEditGlobalEditorSettingsAutoHeight, 2, 0);
            tlpFileEditGlobalEditorSettingsAutoWidth.Controls.Add(chkFileEditGlobalEditorSettingsAutoPositionX, 4, 0);
            tlpFileEditGlobalEditorSettingsAutoWidth.Controls.Add(chkFileEditGlobalEditorSettingsAutoPositionY, 1, 1);
            tlpFileEditGlobalEditorSettingsAutoWidth.Controls.Add(chkFileEditGlobalEditorSettingsCreateTranslationFiles, 3, 1);
            tlpFileEditGlobalEditorSettingsAutoWidth.Name = StringDecoder.GetString335();
            // 
            // chkFileEditGlobalEditorSettingsAutoWidth
            // 
            resources.ApplyResources(chkFileEditGlobalEditorSettingsAutoWidth, StringDecoder.GetString336());
            tlpFileEditGlobalEditorSettingsAutoWidth.SetColumnSpan(chkFileEditGlobalEditorSettingsAutoWidth, 2);
            chkFileEditGlobalEditorSettingsAutoWidth.Name = StringDecoder.GetString336();
            chkFileEditGlobalEditorSettingsAutoWidth.UseVisualStyleBackColor = true;
            // 
            // chkFileEditGlobalEditorSettingsAutoHeight
            // 
            resources.ApplyResources(chkFileEditGlobalEditorSettingsAutoHeight, StringDecoder.GetString337());
            tlpFileEditGlobalEditorSettingsAutoWidth.SetColumnSpan(chkFileEditGlobalEditorSettingsAutoHeight, 2);
            chkFileEditGlobalEditorSettingsAutoHeight.Name = StringDecoder.GetString337();
            chkFileEditGlobalEditorSettingsAutoHeight.UseVisualStyleBackColor = true;
            // 
            // chkFileEditGlobalEditorSettingsAutoPositionX
            // 
            resources.ApplyResources(chkFileEditGlobalEditorSettingsAutoPositionX, StringDecoder.GetString338());
            tlpFileEditGlobalEditorSettingsAutoWidth.SetColumnSpan(chkFileEditGlobalEditorSettingsAutoPositionX, 2);
            chkFileEditGlobalEditorSettingsAutoPositionX.Name = StringDecoder.GetString338();
            chkFileEditGlobalEditorSettingsAutoPositionX.UseVisualStyleBackColor = true;
            // 
            // chkFileEditGlobalEditorSettingsAutoPositionY
            // 
            resources.ApplyResources(chkFileEditGlobalEditorSettingsAutoPositionY, StringDecoder.GetString339());
            tlpFileEditGlobalEditorSettingsAutoWidth.SetColumnSpan(chkFileEditGlobalEditorSettingsAutoPositionY, 2);
            chkFileEditGlobalEditorSettingsAutoPositionY.Name = StringDecoder.GetString339();
            chkFileEditGlobalEditorSettingsAutoPositionY.UseVisualStyleBackColor = true;
            // 
            // chkFileEditGlobalEditorSettingsCreateTranslationFiles
            // 
            resources.ApplyResources(chkFileEditGlobalEditorSettingsCreateTranslationFiles, StringDecoder.GetString340());
            tlpFileEditGlobalEditorSettingsAutoWidth.SetColumnSpan(chkFileEditGlobalEditorSettingsCreateTranslationFiles, 2);
            chkFileEditGlobalEditorSettingsCreateTranslationFiles.Name = StringDecoder.GetString340();
            chkFileEditGlobalEditorSettingsCreateTranslationFiles.UseVisualStyleBackColor = true;
            // 
            // btnFileEditDetectLanguageEncoding
            // 
            resources.ApplyResources(btnFileEditDetectLanguageEncoding, StringDecoder.GetString341());
            btnFileEditDetectLanguageEncoding.Name = StringDecoder.GetString341();
            btnFileEditDetectLanguageEncoding.UseVisualStyleBackColor = true;
            btnFileEditDetectLanguageEncoding.Click += btnFileEditDetectLanguageEncoding_Click;
            // 
            // cmbFileEditLanguageCodes
            // 
            resources.ApplyResources(cmbFileEditLanguageCodes, StringDecoder.GetString342());
            tlpFileEditToolTray.SetColumnSpan(cmbFileEditLanguageCodes, 2);
            cmbFileEditLanguageCodes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbFileEditLanguageCodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFileEditLanguageCodes.FormattingEnabled = true;
            cmbFileEditLanguageCodes.Name = StringDecoder.GetString342();
            cmbFileEditLanguageCodes.DrawItem += frmMainForm_DrawItemLanguage;
            cmbFileEditLanguageCodes.MeasureItem += frmMainForm_DrawItemLanguage;
            // 
            // lbcWorkspace
            // 
            resources.ApplyResources(lbcWorkspace, StringDecoder.GetString343());
            lbcWorkspace.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            lbcWorkspace.FormattingEnabled = true;
            lbcWorkspace.Name = StringDecoder.GetString343();
            lbcWorkspace.ContextMenuStrip = cmsFiles;
            lbcWorkspace.DrawItem += lbcWorkspace_DrawItem;
            lbcWorkspace.MeasureItem += lbcWorkspace_DrawItem;
            // 
            // tbpCodeEditor
            // 
            tbpCodeEditor.Controls.Add(tlpEditorTabs);
            resources.ApplyResources(tbpCodeEditor, StringDecoder.GetString344());
            tbpCodeEditor.Name = StringDecoder.GetString344();
            tbpCodeEditor.UseVisualStyleBackColor = true;
            // 
            // tlpEditorTabs
            // 
            resources.ApplyResources(tlpEditorTabs, StringDecoder.GetString345());
            tlpEditorTabs.Controls.Add(lbcDialogueEditor, 0, 3);
            tlpEditorTabs.Controls.Add(grpLabelManagement, 0, 0);
            tlpEditorTabs.Controls.Add(grpLabelLineCount, 0, 1);
            tlpEditorTabs.Controls.Add(grpLabelActions, 0, 2);
            tlpEditorTabs.Name = StringDecoder.GetString345();
            // 
            // lbcDialogueEditor
            // 
            resources.ApplyResources(lbcDialogueEditor, StringDecoder.GetString346());
            lbcDialogueEditor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            lbcDialogueEditor.FormattingEnabled = true;
            lbcDialogueEditor.Name = StringDecoder.GetString346();
            lbcDialogueEditor.DrawItem += lbcDialogueEditor_DrawItem;
            lbcDialogueEditor.MeasureItem += lbcWorkspace_DrawItem;
            lbcDialogueEditor.MouseDown += lbcDialogueEditor_MouseDown;
            // 
            // grpLabelManagement
            // 
            grpLabelManagement.Controls.Add(tlpLabelManagement);
            resources.ApplyResources(grpLabelManagement, StringDecoder.GetString347());
            grpLabelManagement.Name = StringDecoder.GetString347();
            grpLabelManagement.TabStop = false;
            // 
            // tlpLabelManagement
            // 
            resources.ApplyResources(tlpLabelManagement, StringDecoder.GetString348());
            tlpLabelManagement.Controls.Add(lblLabelsAmountRenPySL, 1, 0);
            tlpLabelManagement.Controls.Add(lblLabelsAmountTL, 2, 0);
            tlpLabelManagement.Controls.Add(lblLabelsRenPySL, 0, 1);
            tlpLabelManagement.Controls.Add(cmbLabelsAmountRenPySL, 1, 1);
            tlpLabelManagement.Controls.Add(cmbLabelsAmountTL, 2, 1);
            tlpLabelManagement.Name = StringDecoder.GetString348();
            // 
            // lblLabelsAmountRenPySL
            // 
            resources.ApplyResources(lblLabelsAmountRenPySL, StringDecoder.GetString349());
            lblLabelsAmountRenPySL.Name = StringDecoder.GetString349();
            // 
            // lblLabelsAmountTL
            // 
            resources.ApplyResources(lblLabelsAmountTL, StringDecoder.GetString350());
            lblLabelsAmountTL.Name = StringDecoder.GetString350();
            // 
            // lblLabelsRenPySL
            // 
            resources.ApplyResources(lblLabelsRenPySL, StringDecoder.GetString351());
            lblLabelsRenPySL.Name = StringDecoder.GetString351();
            // 
            // cmbLabelsAmountRenPySL
            // 
            resources.ApplyResources(cmbLabelsAmountRenPySL, StringDecoder.GetString352());
            cmbLabelsAmountRenPySL.FormattingEnabled = true;
            cmbLabelsAmountRenPySL.Name = StringDecoder.GetString352();
            cmbLabelsAmountRenPySL.DropDown += cmbLabelsAmountRenPySL_DropDown;
            cmbLabelsAmountRenPySL.DropDownClosed += cmbLabelsAmountRenPySL_DropDownClosed;
            // 
            // cmbLabelsAmountTL
            // 
            resources.ApplyResources(cmbLabelsAmountTL, StringDecoder.GetString353());
            cmbLabelsAmountTL.FormattingEnabled = true;
            cmbLabelsAmountTL.Name = StringDecoder.GetString353();
            cmbLabelsAmountTL.DropDown += cmbLabelsAmountTL_DropDown;
            cmbLabelsAmountTL.DropDownClosed += cmbLabelsAmountTL_DropDownClosed;
            // 
            // grpLabelLineCount
            // 
            grpLabelLineCount.Controls.Add(tlpLabelLineCount);
            resources.ApplyResources(grpLabelLineCount, StringDecoder.GetString354());
            grpLabelLineCount.Name = StringDecoder.GetString354();
            grpLabelLineCount.TabStop = false;
            // 
            // tlpLabelLineCount
            // 
            resources.ApplyResources(tlpLabelLineCount, StringDecoder.GetString355());
            tlpLabelLineCount.Controls.Add(lblLabelLinesRenPySL, 1, 0);
            tlpLabelLineCount.Controls.Add(lblLabelLinesTL, 2, 0);
            tlpLabelLineCount.Controls.Add(lblLabelLinesTLOfRenPySL, 0, 1);
            tlpLabelLineCount.Controls.Add(cmbLabelLinesRenPySL, 1, 1);
            tlpLabelLineCount.Controls.Add(cmbLabelLinesTL, 2, 1);
            tlpLabelLineCount.Controls.Add(lblLabelLinesSearch, 0, 2);
            tlpLabelLineCount.Controls.Add(cmbLabelLinesSearch, 1, 2);
            tlpLabelLineCount.Controls.Add(cmbLabelLinesTLOfRenPySL, 2, 2);
            tlpLabelLineCount.Name = StringDecoder.GetString355();
            // 
            // lblLabelLinesRenPySL
            // 
            resources.ApplyResources(lblLabelLinesRenPySL, StringDecoder.GetString356());
            lblLabelLinesRenPySL.Name = StringDecoder.GetString356();
            // 
            // lblLabelLinesTL
            // 
            resources.ApplyResources(lblLabelLinesTL, StringDecoder.GetString357());
            lblLabelLinesTL.Name = StringDecoder.GetString357();
            // 
            // lblLabelLinesTLOfRenPySL
            // 
            resources.ApplyResources(lblLabelLinesTLOfRenPySL, StringDecoder.GetString358());
            lblLabelLinesTLOfRenPySL.Name = StringDecoder.GetString358();
            // 
            // cmbLabelLinesRenPySL
            // 
            resources.ApplyResources(cmbLabelLinesRenPySL, StringDecoder.GetString359());
            cmbLabelLinesRenPySL.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbLabelLinesRenPySL.FormattingEnabled = true;
            cmbLabelLinesRenPySL.Name = StringDecoder.GetString359();
            cmbLabelLinesRenPySL.DrawItem += frmMainForm_DrawItemHorizontalMargin;
            cmbLabelLinesRenPySL.DropDown += cmbLabelLinesRenPySL_DropDown;
            cmbLabelLinesRenPySL.MeasureItem += frmMainForm_DrawItemHorizontalMargin;
            cmbLabelLinesRenPySL.DropDownClosed += cmbLabelLinesRenPySL_DropDownClosed;
            // 
            // cmbLabelLinesTL
            // 
            resources.ApplyResources(cmbLabelLinesTL, StringDecoder.GetString360());
            cmbLabelLinesTL.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbLabelLinesTL.FormattingEnabled = true;
            cmbLabelLinesTL.Name = StringDecoder.GetString360();
            cmbLabelLinesTL.DrawItem += frmMainForm_DrawItemVerticalMargin;
            cmbLabelLinesTL.DropDown += cmbLabelLinesTL_DropDown;
            cmbLabelLinesTL.MeasureItem += frmMainForm_DrawItemVerticalMargin;
            cmbLabelLinesTL.DropDownClosed += cmbLabelLinesTL_DropDownClosed;
            // 
            // lblLabelLinesSearch
            // 
            resources.ApplyResources(lblLabelLinesSearch, StringDecoder.GetString361());
            lblLabelLinesSearch.Name = StringDecoder.GetString361();
            // 
            // cmbLabelLinesSearch
            // 
            resources.ApplyResources(cmbLabelLinesSearch, StringDecoder.GetString362());
            cmbLabelLinesSearch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbLabelLinesSearch.FormattingEnabled = true;
            cmbLabelLinesSearch.Name = StringDecoder.GetString362();
            cmbLabelLinesSearch.DrawItem += frmMainForm_DrawItemHorizontalMargin;
            cmbLabelLinesSearch.DropDown += cmbLabelLinesSearch_DropDown;
            cmbLabelLinesSearch.MeasureItem += frmMainForm_DrawItemHorizontalMargin;
            cmbLabelLinesSearch.DropDownClosed += cmbLabelLinesSearch_DropDownClosed;
            // 
            // cmbLabelLinesTLOfRenPySL
            // 
            resources.ApplyResources(cmbLabelLinesTLOfRenPySL, StringDecoder.GetString363());
            cmbLabelLinesTLOfRenPySL.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbLabelLinesTLOfRenPySL.FormattingEnabled = true;
            cmbLabelLinesTLOfRenPySL.Name = StringDecoder.GetString363();
            cmbLabelLinesTLOfRenPySL.DrawItem += frmMainForm_DrawItemVerticalMargin;
            cmbLabelLinesTLOfRenPySL.DropDown += cmbLabelLinesTLOfRenPySL_DropDown;
            cmbLabelLinesTLOfRenPySL.MeasureItem += frmMainForm_DrawItemVerticalMargin;
            cmbLabelLinesTLOfRenPySL.DropDownClosed += cmbLabelLinesTLOfRenPySL_DropDownClosed;
            // 
            // grpLabelActions
            // 
            grpLabelActions.Controls.Add(tlpLabelActions);
            resources.ApplyResources(grpLabelActions, StringDecoder.GetString364());
            grpLabelActions.Name = StringDecoder.GetString364();
            grpLabelActions.TabStop = false;
            // 
            // tlpLabelActions
            // 
            resources.ApplyResources(tlpLabelActions, StringDecoder.GetString365());
            tlpLabelActions.Controls.Add(lblLabelActionsFile, 0, 0);
            tlpLabelActions.Controls.Add(cmbLabelActionsFile, 1, 0);
            tlpLabelActions.Controls.Add(lblLabelActionsPath, 0, 1);
            tlpLabelActions.Controls.Add(lblLabelActionsLanguage, 3, 2);
            tlpLabelActions.Controls.Add(btnLabelActionsReload, 1, 3);
            tlpLabelActions.Controls.Add(btnLabelActionsSave, 3, 3);
            tlpLabelActions.Controls.Add(btnLabelActionsRevert, 1, 4);
            tlpLabelActions.Controls.Add(btnLabelActionsDelete, 3, 4);
            tlpLabelActions.Controls.Add(pbLabelActionsTooltip, 5, 0);
            tlpLabelActions.Controls.Add(grpLabelEditorSettings, 6, 0);
            tlpLabelActions.Controls.Add(cmbLabelActionsLanguage, 4, 2);
            tlpLabelActions.Controls.Add(txbLabelActionsPath, 1, 1);
            tlpLabelActions.Controls.Add(lblLabelActionsEncoding, 0, 2);
            tlpLabelActions.Controls.Add(cmbLabelActionsEncoding, 1, 2);
            tlpLabelActions.Name = StringDecoder.GetString365();
            // 
            // lblLabelActionsFile
            // 
            resources.ApplyResources(lblLabelActionsFile, StringDecoder.GetString366());
            lblLabelActionsFile.Name = StringDecoder.GetString366();
            // 
            // cmbLabelActionsFile
            // 
            resources.ApplyResources(cmbLabelActionsFile, StringDecoder.GetString367());
            tlpLabelActions.SetColumnSpan(cmbLabelActionsFile, 4);
            cmbLabelActionsFile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbLabelActionsFile.DropDownHeight = 471;
            cmbLabelActionsFile.DropDownWidth = 241;
            cmbLabelActionsFile.FormattingEnabled = true;
            cmbLabelActionsFile.Name = StringDecoder.GetString367();
            cmbLabelActionsFile.ContextMenuStrip = cmsSwitchFile;
            cmbLabelActionsFile.DrawItem += frmMainForm_DrawItem;
            cmbLabelActionsFile.DropDown += cmbLabelActionsFile_DropDown;
            cmbLabelActionsFile.MeasureItem += frmMainForm_DrawItem;
            cmbLabelActionsFile.DropDownClosed += cmbLabelActionsFile_DropDownClosed;
            // 
            // lblLabelActionsPath
            // 
            resources.ApplyResources(lblLabelActionsPath, StringDecoder.GetString368());
            lblLabelActionsPath.Name = StringDecoder.GetString368();
            // 
            // lblLabelActionsLanguage
            // 
            resources.ApplyResources(lblLabelActionsLanguage, StringDecoder.GetString369());
            lblLabelActionsLanguage.Name = StringDecoder.GetString369();
            // 
            // btnLabelActionsReload
            // 
            resources.ApplyResources(btnLabelActionsReload, StringDecoder.GetString370());
            tlpLabelActions.SetColumnSpan(btnLabelActionsReload, 2);
            btnLabelActionsReload.Name = StringDecoder.GetString370();
            btnLabelActionsReload.UseVisualStyleBackColor = true;
            btnLabelActionsReload.Click += btnLabelActionsReloadAll_Click;
            // 
            // btnLabelActionsSave
            // 
            resources.ApplyResources(btnLabelActionsSave, StringDecoder.GetString371());
            tlpLabelActions.SetColumnSpan(btnLabelActionsSave, 2);
            btnLabelActionsSave.Name = StringDecoder.GetString371();
            btnLabelActionsSave.UseVisualStyleBackColor = true;
            btnLabelActionsSave.Click += btnLabelActionsSave_Click;
            // 
            // btnLabelActionsRevert
            // 
            resources.ApplyResources(btnLabelActionsRevert, StringDecoder.GetString372());
            tlpLabelActions.SetColumnSpan(btnLabelActionsRevert, 2);
            btnLabelActionsRevert.Name = StringDecoder.GetString372();
            btnLabelActionsRevert.UseVisualStyleBackColor = true;
            btnLabelActionsRevert.Click += btnLabelActionsRevert_Click;
            // 
            // btnLabelActionsDelete
            // 
            resources.ApplyResources(btnLabelActionsDelete, StringDecoder.GetString373());
            tlpLabelActions.SetColumnSpan(btnLabelActionsDelete, 2);
            btnLabelActionsDelete.Name = StringDecoder.GetString373();
            btnLabelActionsDelete.UseVisualStyleBackColor = true;
            btnLabelActionsDelete.Click += btnLabelActionsDelete_Click;
            // 
            // pbLabelActionsTooltip
            // 
            resources.ApplyResources(pbLabelActionsTooltip, StringDecoder.GetString374());
            pbLabelActionsTooltip.Image = Properties.Resources.information_icon;
            pbLabelActionsTooltip.Name = StringDecoder.GetString374();
            pbLabelActionsTooltip.TabStop = false;
            // 
            // grpLabelEditorSettings
            // 
            grpLabelEditorSettings.Controls.Add(chkLabelSettingsManual);
            grpLabelEditorSettings.Controls.Add(cmbLabelFontName);
            resources.ApplyResources(grpLabelEditorSettings, StringDecoder.GetString375());
            grpLabelEditorSettings.Name = StringDecoder.GetString375();
            tlpLabelActions.SetRowSpan(grpLabelEditorSettings, 3);
            grpLabelEditorSettings.TabStop = false;
            // 
            // chkLabelSettingsManual
            // 
            resources.ApplyResources(chkLabelSettingsManual, StringDecoder.GetString376());
            chkLabelSettingsManual.Name = StringDecoder.GetString376();
            chkLabelSettingsManual.UseVisualStyleBackColor = true;
            // 
            // cmbLabelFontName
            // 
            resources.ApplyResources(cmbLabelFontName, StringDecoder.GetString377());
            cmbLabelFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLabelFontName.FormattingEnabled = true;
            cmbLabelFontName.Name = StringDecoder.GetString377();
            // 
            // cmbLabelActionsLanguage
            // 
            resources.ApplyResources(cmbLabelActionsLanguage, StringDecoder.GetString378());
            tlpLabelActions.SetColumnSpan(cmbLabelActionsLanguage, 2);
            cmbLabelActionsLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbLabelActionsLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLabelActionsLanguage.FormattingEnabled = true;
            cmbLabelActionsLanguage.Name = StringDecoder.GetString378();
            cmbLabelActionsLanguage.DrawItem += frmMainForm_DrawItemLanguage;
            cmbLabelActionsLanguage.MeasureItem += frmMainForm_DrawItemLanguage;
            // 
            // txbLabelActionsPath
            // 
            resources.ApplyResources(txbLabelActionsPath, StringDecoder.GetString379());
            tlpLabelActions.SetColumnSpan(txbLabelActionsPath, 5);
            txbLabelActionsPath.Name = StringDecoder.GetString379();
            txbLabelActionsPath.ContextMenuStrip = cmsSwitchFile;
            txbLabelActionsPath.ReadOnly = true;
            // 
            // lblLabelActionsEncoding
            // 
            resources.ApplyResources(lblLabelActionsEncoding, StringDecoder.GetString380());
            lblLabelActionsEncoding.Name = StringDecoder.GetString380();
            // 
            // cmbLabelActionsEncoding
            // 
            tlpLabelActions.SetColumnSpan(cmbLabelActionsEncoding, 2);
            resources.ApplyResources(cmbLabelActionsEncoding, StringDecoder.GetString381());
            cmbLabelActionsEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLabelActionsEncoding.FormattingEnabled = true;
            cmbLabelActionsEncoding.Name = StringDecoder.GetString381();
            // 
            // tbpLineEditor
            // 
            tbpLineEditor.Controls.Add(tlpLineEditing);
            resources.ApplyResources(tbpLineEditor, StringDecoder.GetString382());
            tbpLineEditor.Name = StringDecoder.GetString382();
            tbpLineEditor.UseVisualStyleBackColor = true;
            // 
            // tlpLineEditing
            // 
            resources.ApplyResources(tlpLineEditing, StringDecoder.GetString383());
            tlpLineEditing.Controls.Add(grpLineManipulation, 0, 0);
            tlpLineEditing.Controls.Add(grpLineTranslation, 0, 1);
            tlpLineEditing.Name = StringDecoder.GetString383();
            // 
            // grpLineManipulation
            // 
            tlpLineEditing.SetColumnSpan(grpLineManipulation, 2);
            grpLineManipulation.Controls.Add(tlpLineManipulation);
            resources.ApplyResources(grpLineManipulation, StringDecoder.GetString384());
            grpLineManipulation.Name = StringDecoder.GetString384();
            grpLineManipulation.TabStop = false;
            // 
            // tlpLineManipulation
            // 
            resources.ApplyResources(tlpLineManipulation, StringDecoder.GetString385());
            tlpLineManipulation.Controls.Add(btnLineAddNew, 0, 0);
            tlpLineManipulation.Controls.Add(btnLineDelete, 1, 0);
            tlpLineManipulation.Name = StringDecoder.GetString385();
            // 
            // btnLineAddNew
            // 
            resources.ApplyResources(btnLineAddNew, StringDecoder.GetString386());
            btnLineAddNew.Name = StringDecoder.GetString386();
            btnLineAddNew.UseVisualStyleBackColor = true;
            btnLineAddNew.Click += btnLineAddNew_Click;
            // 
            // btnLineDelete
            // 
            resources.ApplyResources(btnLineDelete, StringDecoder.GetString387());
            btnLineDelete.Name = StringDecoder.GetString387();
            btnLineDelete.UseVisualStyleBackColor = true;
            btnLineDelete.Click += btnLineDelete_Click;
            // 
            // grpLineTranslation
            // 
            tlpLineEditing.SetColumnSpan(grpLineTranslation, 2);
            grpLineTranslation.Controls.Add(tlpLineTranslation);
            resources.ApplyResources(grpLineTranslation, StringDecoder.GetString388());
            grpLineTranslation.Name = StringDecoder.GetString388();
            grpLineTranslation.TabStop = false;
            // 
            // tlpLineTranslation
            // 
            resources.ApplyResources(tlpLineTranslation, StringDecoder.GetString42());
            tlpLineTranslation.Controls.Add(lblLineTranslationRenPySL, 0, 0);
            tlpLineTranslation.Controls.Add(cmbLineTranslationRenPySL, 1, 0);
            tlpLineTranslation.Controls.Add(lblLineTranslationTL, 2, 0);
            tlpLineTranslation.Controls.Add(cmbLineTranslationTL, 4, 0);
            tlpLineTranslation.Controls.Add(btnLineSave, 0, 2);
            tlpLineTranslation.Controls.Add(lblLineSpeakerRenPySL, 1, 1);
            tlpLineTranslation.Controls.Add(cmbLineSpeakerList, 2, 1);
            tlpLineTranslation.Name = StringDecoder.GetString42();
            // 
            // lblLineTranslationRenPySL
            // 
            resources.ApplyResources(lblLineTranslationRenPySL, StringDecoder.GetString389());
            lblLineTranslationRenPySL.Name = StringDecoder.GetString389();
            // 
            // cmbLineTranslationRenPySL
            // 
            resources.ApplyResources(cmbLineTranslationRenPySL, StringDecoder.GetString390());
            cmbLineTranslationRenPySL.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbLineTranslationRenPySL.FormattingEnabled = true;
            cmbLineTranslationRenPySL.Name = StringDecoder.GetString390();
            cmbLineTranslationRenPySL.DrawItem += frmMainForm_DrawItemHorizontalMargin;
            cmbLineTranslationRenPySL.DropDown += cmbLineTranslationRenPySL_DropDown;
            cmbLineTranslationRenPySL.MeasureItem += frmMainForm_DrawItemHorizontalMargin;
            cmbLineTranslationRenPySL.DropDownClosed += cmbLineTranslationRenPySL_DropDownClosed;
            // 
            // lblLineTranslationTL
            // 
            resources.ApplyResources(lblLineTranslationTL, StringDecoder.GetString391());
            tlpLineTranslation.SetColumnSpan(lblLineTranslationTL, 2);
            lblLineTranslationTL.Name = StringDecoder.GetString391();
            // 
            // cmbLineTranslationTL
            // 
            resources.ApplyResources(cmbLineTranslationTL, StringDecoder.GetString392());
            cmbLineTranslationTL.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbLineTranslationTL.FormattingEnabled = true;
            cmbLineTranslationTL.Name = StringDecoder.GetString392();
            cmbLineTranslationTL.DrawItem += frmMainForm_DrawItemVerticalMargin;
            cmbLineTranslationTL.DropDown += cmbLineTranslationTL_DropDown;
            cmbLineTranslationTL.MeasureItem += frmMainForm_DrawItemVerticalMargin;
            cmbLineTranslationTL.DropDownClosed += cmbLineTranslationTL_DropDownClosed;
            // 
            // btnLineSave
            // 
            resources.ApplyResources(btnLineSave, StringDecoder.GetString393());
            tlpLineTranslation.SetColumnSpan(btnLineSave, 6);
            btnLineSave.Name = StringDecoder.GetString393();
            btnLineSave.UseVisualStyleBackColor = true;
            btnLineSave.Click += btnLineSave_Click;
            // 
            // lblLineSpeakerRenPySL
            // 
            resources.ApplyResources(lblLineSpeakerRenPySL, StringDecoder.GetString394());
            lblLineSpeakerRenPySL.Name = StringDecoder.GetString394();
            // 
            // cmbLineSpeakerList
            // 
            resources.ApplyResources(cmbLineSpeakerList, StringDecoder.GetString395());
            tlpLineTranslation.SetColumnSpan(cmbLineSpeakerList, 3);
            cmbLineSpeakerList.FormattingEnabled = true;
            cmbLineSpeakerList.Name = StringDecoder.GetString395();
            // 
            // tbpSyteZaTools
            // 
            tbpSyteZaTools.Controls.Add(tlpSyteZaTools);
            resources.ApplyResources(tbpSyteZaTools, StringDecoder.GetString396());
            tbpSyteZaTools.Name = StringDecoder.GetString396();
            tbpSyteZaTools.UseVisualStyleBackColor = true;
            // 
            // tlpSyteZaTools
            // 
            resources.ApplyResources(tlpSyteZaTools, StringDecoder.GetString397());
            tlpSyteZaTools.Controls.Add(grpMassAction, 0, 0);
            tlpSyteZaTools.Controls.Add(grpEncodingLib, 1, 0);
            tlpSyteZaTools.Controls.Add(grpFlags, 0, 1);
            tlpSyteZaTools.Name = StringDecoder.GetString397();
            // 
            // grpMassAction
            // 
            grpMassAction.Controls.Add(tlpMassAction);
            resources.ApplyResources(grpMassAction, StringDecoder.GetString398());
            grpMassAction.Name = StringDecoder.GetString398();
            grpMassAction.TabStop = false;
            // 
            // tlpMassAction
            // 
            resources.ApplyResources(tlpMassAction, StringDecoder.GetString399());
            tlpMassAction.Controls.Add(btnMassActionEditAdd, 0, 0);
            tlpMassAction.Controls.Add(btnMassActionEditRemove, 1, 0);
            tlpMassAction.Controls.Add(lblMassActionEditRemove, 2, 1);
            tlpMassAction.Controls.Add(lblMassActionFileAdd, 3, 0);
            tlpMassAction.Controls.Add(btnMassActionFileAdd, 4, 0);
            tlpMassAction.Controls.Add(btnMassActionFileRemove, 5, 0);
            tlpMassAction.Controls.Add(lblMassActionCountAdd, 6, 0);
            tlpMassAction.Controls.Add(btnMassActionEditNamesToDialogue, 0, 1);
            tlpMassAction.Controls.Add(lblMassActionFileRemove, 3, 1);
            tlpMassAction.Controls.Add(btnMassActionFileNamesToDialogue, 4, 1);
            tlpMassAction.Controls.Add(lblMassActionCountRemove, 6, 1);
            tlpMassAction.Controls.Add(lblMassActionEditAdd, 2, 0);
            tlpMassAction.Name = StringDecoder.GetString399();
            // 
            // btnMassActionEditAdd
            // 
            resources.ApplyResources(btnMassActionEditAdd, StringDecoder.GetString400());
            btnMassActionEditAdd.Name = StringDecoder.GetString400();
            btnMassActionEditAdd.UseVisualStyleBackColor = true;
            btnMassActionEditAdd.Click += btnMassActionEditAdd_Click;
            // 
            // btnMassActionEditRemove
            // 
            resources.ApplyResources(btnMassActionEditRemove, StringDecoder.GetString401());
            btnMassActionEditRemove.Name = StringDecoder.GetString401();
            btnMassActionEditRemove.UseVisualStyleBackColor = true;
            btnMassActionEditRemove.Click += btnMassActionEditRemove_Click;
            // 
            // lblMassActionEditRemove
            // 
            resources.ApplyResources(lblMassActionEditRemove, StringDecoder.GetString402());
            lblMassActionEditRemove.Name = StringDecoder.GetString402();
            // 
            // lblMassActionFileAdd
            // 
            resources.ApplyResources(lblMassActionFileAdd, StringDecoder.GetString403());
            lblMassActionFileAdd.Name = StringDecoder.GetString403();
            // 
            // btnMassActionFileAdd
            // 
            resources.ApplyResources(btnMassActionFileAdd, StringDecoder.GetString404());
            btnMassActionFileAdd.Name = StringDecoder.GetString404();
            btnMassActionFileAdd.UseVisualStyleBackColor = true;
            btnMassActionFileAdd.Click += btnMassActionFileAdd_Click;
            // 
            // btnMassActionFileRemove
            // 
            resources.ApplyResources(btnMassActionFileRemove, StringDecoder.GetString405());
            btnMassActionFileRemove.Name = StringDecoder.GetString405();
            btnMassActionFileRemove.UseVisualStyleBackColor = true;
            btnMassActionFileRemove.Click += btnMassActionFileRemove_Click;
            // 
            // lblMassActionCountAdd
            // 
            resources.ApplyResources(lblMassActionCountAdd, StringDecoder.GetString406());
            lblMassActionCountAdd.Name = StringDecoder.GetString406();
            // 
            // btnMassActionEditNamesToDialogue
            // 
            tlpMassAction.SetColumnSpan(btnMassActionEditNamesToDialogue, 2);
            resources.ApplyResources(btnMassActionEditNamesToDialogue, StringDecoder.GetString407());
            btnMassActionEditNamesToDialogue.Name = StringDecoder.GetString407();
            btnMassActionEditNamesToDialogue.UseVisualStyleBackColor = true;
            btnMassActionEditNamesToDialogue.Click += btnMassActionEditNamesToDialogue_Click;
            // 
            // lblMassActionFileRemove
            // 
            resources.ApplyResources(lblMassActionFileRemove, StringDecoder.GetString408());
            lblMassActionFileRemove.Name = StringDecoder.GetString408();
            // 
            // btnMassActionFileNamesToDialogue
            // 
            tlpMassAction.SetColumnSpan(btnMassActionFileNamesToDialogue, 2);
            resources.ApplyResources(btnMassActionFileNamesToDialogue, StringDecoder.GetString409());
            btnMassActionFileNamesToDialogue.Name = StringDecoder.GetString409();
            btnMassActionFileNamesToDialogue.UseVisualStyleBackColor = true;
            btnMassActionFileNamesToDialogue.Click += btnMassActionFileNamesToDialogue_Click;
            // 
            // lblMassActionCountRemove
            // 
            resources.ApplyResources(lblMassActionCountRemove, StringDecoder.GetString410());
            lblMassActionCountRemove.Name = StringDecoder.GetString410();
            // 
            // lblMassActionEditAdd
            // 
            resources.ApplyResources(lblMassActionEditAdd, StringDecoder.GetString411());
            lblMassActionEditAdd.Name = StringDecoder.GetString411();
            // 
            // grpEncodingLib
            // 
            resources.ApplyResources(grpEncodingLib, StringDecoder.GetString412());
            grpEncodingLib.Name = StringDecoder.GetString412();
            tlpSyteZaTools.SetRowSpan(grpEncodingLib, 2);
            grpEncodingLib.TabStop = false;
            // 
            // grpFlags
            // 
            resources.ApplyResources(grpFlags, StringDecoder.GetString413());
            grpFlags.Controls.Add(tlpFlags);
            grpFlags.Name = StringDecoder.GetString413();
            grpFlags.TabStop = false;
            // 
            // tlpFlags
            // 
            resources.ApplyResources(tlpFlags, StringDecoder.GetString414());
            tlpFlags.Controls.Add(pbFlag1, 0, 0);
            tlpFlags.Controls.Add(pbFlag2, 0, 1);
            tlpFlags.Controls.Add(pbFlag3, 0, 2);
            tlpFlags.Controls.Add(pbFlag4, 0, 3);
            tlpFlags.Controls.Add(pbFlag5, 0, 4);
            tlpFlags.Controls.Add(pbFlag6, 0, 5);
            tlpFlags.Name = StringDecoder.GetString414();
            // 
            // pbFlag1
            // 
            resources.ApplyResources(pbFlag1, StringDecoder.GetString415());
            pbFlag1.Name = StringDecoder.GetString415();
            pbFlag1.Click += pbFlag_Click;
            pbFlag1.TabStop = false;
            // 
            // pbFlag2
            // 
            resources.ApplyResources(pbFlag2, StringDecoder.GetString416());
            pbFlag2.Name = StringDecoder.GetString416();
            pbFlag2.Click += pbFlag_Click;
            pbFlag2.TabStop = false;
            // 
            // pbFlag3
            // 
            resources.ApplyResources(pbFlag3, StringDecoder.GetString417());
            pbFlag3.Name = StringDecoder.GetString417();
            pbFlag3.Click += pbFlag_Click;
            pbFlag3.TabStop = false;
            // 
            // pbFlag4
            // 
            resources.ApplyResources(pbFlag4, StringDecoder.GetString418());
            pbFlag4.Name = StringDecoder.GetString418();
            pbFlag4.Click += pbFlag_Click;
            pbFlag4.TabStop = false;
            // 
            // pbFlag5
            // 
            resources.ApplyResources(pbFlag5, StringDecoder.GetString419());
            pbFlag5.Name = StringDecoder.GetString419();
            pbFlag5.Click += pbFlag_Click;
            pbFlag5.TabStop = false;
            // 
            // pbFlag6
            // 
            resources.ApplyResources(pbFlag6, StringDecoder.GetString420());
            pbFlag6.Name = StringDecoder.GetString420();
            pbFlag6.Click += pbFlag_Click;
            pbFlag6.TabStop = false;
            // 
            // tbpTestingStation
            // 
            tbpTestingStation.Controls.Add(tlpTestingStation);
            resources.ApplyResources(tbpTestingStation, StringDecoder.GetString421());
            tbpTestingStation.Name = StringDecoder.GetString421();
            tbpTestingStation.UseVisualStyleBackColor = true;
            // 
            // tlpTestingStation
            // 
            resources.ApplyResources(tlpTestingStation, StringDecoder.GetString422());
            tlpTestingStation.Controls.Add(grpLanguageCodes, 0, 0);
            tlpTestingStation.Name = StringDecoder.GetString422();
            // 
            // grpLanguageCodes
            // 
            tlpTestingStation.SetColumnSpan(grpLanguageCodes, 2);
            grpLanguageCodes.Controls.Add(tlpLanguageCodes);
            resources.ApplyResources(grpLanguageCodes, StringDecoder.GetString423());
            grpLanguageCodes.Name = StringDecoder.GetString423();
            grpLanguageCodes.TabStop = false;
            // 
            // tlpLanguageCodes
            // 
            resources.ApplyResources(tlpLanguageCodes, StringDecoder.GetString424());
            tlpLanguageCodes.Controls.Add(lblLanguageCodesCode, 2, 0);
            tlpLanguageCodes.Controls.Add(txbLanguageCodesShortCode, 3, 0);
            tlpLanguageCodes.Controls.Add(lblLanguageCodesLanguage, 2, 1);
            tlpLanguageCodes.Controls.Add(lblLanguageCodesHint, 3, 1);
            tlpLanguageCodes.Controls.Add(txbLanguageCodesLanguage, 4, 1);
            tlpLanguageCodes.Controls.Add(pbLanguageCodesFlag, 1, 0);
            tlpLanguageCodes.Name = StringDecoder.GetString424();
            // 
            // lblLanguageCodesCode
            // 
            resources.ApplyResources(lblLanguageCodesCode, StringDecoder.GetString425());
            lblLanguageCodesCode.Name = StringDecoder.GetString425();
            // 
            // txbLanguageCodesShortCode
            // 
            resources.ApplyResources(txbLanguageCodesShortCode, StringDecoder.GetString426());
            tlpLanguageCodes.SetColumnSpan(txbLanguageCodesShortCode, 2);
            txbLanguageCodesShortCode.Name = StringDecoder.GetString426();
            txbLanguageCodesShortCode.ReadOnly = true;
            // 
            // lblLanguageCodesLanguage
            // 
            resources.ApplyResources(lblLanguageCodesLanguage, StringDecoder.GetString427());
            lblLanguageCodesLanguage.Name = StringDecoder.GetString427();
            // 
            // lblLanguageCodesHint
            // 
            resources.ApplyResources(lblLanguageCodesHint, StringDecoder.GetString428());
            lblLanguageCodesHint.Name = StringDecoder.GetString428();
            // 
            // txbLanguageCodesLanguage
            // 
            resources.ApplyResources(txbLanguageCodesLanguage, StringDecoder.GetString429());
            txbLanguageCodesLanguage.Name = StringDecoder.GetString429();
            txbLanguageCodesLanguage.Click += txbLanguageCodesLanguage_Click;
            txbLanguageCodesLanguage.KeyPress += txbLanguageCodesLanguage_KeyPress;
            // 
            // pbLanguageCodesFlag
            // 
            pbLanguageCodesFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(pbLanguageCodesFlag, StringDecoder.GetString430());
            pbLanguageCodesFlag.Name = StringDecoder.GetString430();
            tlpLanguageCodes.SetRowSpan(pbLanguageCodesFlag, 3);
            pbLanguageCodesFlag.TabStop = false;
            // 
            // tabPage1
            // 
            resources.ApplyResources(tabPage1, StringDecoder.GetString431());
            tabPage1.Name = StringDecoder.GetString431();
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(tabPage2, StringDecoder.GetString432());
            tabPage2.Name = StringDecoder.GetString432();
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tlpSidePanel
            // 
            resources.ApplyResources(tlpSidePanel, StringDecoder.GetString433());
            tlpSidePanel.Controls.Add(tlpMenuColor, 0, 0);
            tlpSidePanel.Controls.Add(grpProjectOverview, 0, 1);
            tlpSidePanel.Controls.Add(tlpSideButtons, 0, 2);
            tlpSidePanel.Controls.Add(pbLogo2020, 0, 3);
            tlpSidePanel.Name = StringDecoder.GetString433();
            // 
            // tlpMenuColor
            // 
            resources.ApplyResources(tlpMenuColor, StringDecoder.GetString434());
            tlpMenuColor.Controls.Add(btnDarkMode, 0, 0);
            tlpMenuColor.Controls.Add(btnLightMode, 2, 0);
            tlpMenuColor.Controls.Add(btnResetConfigs, 0, 1);
            tlpMenuColor.Controls.Add(btnThemeSwitch, 1, 0);
            tlpMenuColor.Name = StringDecoder.GetString434();
            // 
            // btnDarkMode
            // 
            resources.ApplyResources(btnDarkMode, StringDecoder.GetString435());
            btnDarkMode.Name = StringDecoder.GetString435();
            btnDarkMode.CheckedChanged += btnDarkMode_CheckedChanged;
            btnDarkMode.UseVisualStyleBackColor = true;
            // 
            // btnLightMode
            // 
            resources.ApplyResources(btnLightMode, StringDecoder.GetString436());
            btnLightMode.Name = StringDecoder.GetString436();
            btnLightMode.CheckedChanged += btnLightMode_CheckedChanged;
            btnLightMode.UseVisualStyleBackColor = true;
            // 
            // btnResetConfigs
            // 
            tlpMenuColor.SetColumnSpan(btnResetConfigs, 3);
            resources.ApplyResources(btnResetConfigs, StringDecoder.GetString437());
            btnResetConfigs.Name = StringDecoder.GetString437();
            btnResetConfigs.Click += btnResetConfigs_Click;
            btnResetConfigs.UseVisualStyleBackColor = true;
            // 
            // btnThemeSwitch
            // 
            resources.ApplyResources(btnThemeSwitch, StringDecoder.GetString438());
            btnThemeSwitch.Name = StringDecoder.GetString438();
            btnThemeSwitch.Click += btnThemeSwitch_Click;
            btnThemeSwitch.UseVisualStyleBackColor = true;
            // 
            // grpProjectOverview
            // 
            grpProjectOverview.Controls.Add(tlpProjectOverview);
            resources.ApplyResources(grpProjectOverview, StringDecoder.GetString439());
            grpProjectOverview.Name = StringDecoder.GetString439();
            grpProjectOverview.TabStop = false;
            // 
            // tlpProjectOverview
            // 
            resources.ApplyResources(tlpProjectOverview, StringDecoder.GetString440());
            tlpProjectOverview.Controls.Add(pbProjectOverviewImage, 0, 0);
            tlpProjectOverview.Controls.Add(btnProjectOverviewImage, 1, 1);
            tlpProjectOverview.Controls.Add(cmbProjectOverview1, 0, 2);
            tlpProjectOverview.Controls.Add(cmbProjectOverview2, 0, 3);
            tlpProjectOverview.Controls.Add(cmbProjectOverview3, 0, 4);
            tlpProjectOverview.Controls.Add(btnProjectOverviewAction2, 1, 5);
            tlpProjectOverview.Controls.Add(btnProjectOverviewAction3, 0, 6);
            tlpProjectOverview.Controls.Add(btnProjectOverviewAction1, 0, 5);
            tlpProjectOverview.Controls.Add(tlpProjectOverviewToggle, 1, 0);
            tlpProjectOverview.Name = StringDecoder.GetString440();
            // 
            // pbProjectOverviewImage
            // 
            resources.ApplyResources(pbProjectOverviewImage, StringDecoder.GetString441());
            pbProjectOverviewImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbProjectOverviewImage.Name = StringDecoder.GetString441();
            tlpProjectOverview.SetRowSpan(pbProjectOverviewImage, 2);
            pbProjectOverviewImage.TabStop = false;
            // 
            // btnProjectOverviewImage
            // 
            resources.ApplyResources(btnProjectOverviewImage, StringDecoder.GetString442());
            btnProjectOverviewImage.Name = StringDecoder.GetString442();
            btnProjectOverviewImage.UseVisualStyleBackColor = true;
            btnProjectOverviewImage.Click += btnProjectOverviewImage_Click;
            // 
            // cmbProjectOverview1
            // 
            tlpProjectOverview.SetColumnSpan(cmbProjectOverview1, 2);
            resources.ApplyResources(cmbProjectOverview1, StringDecoder.GetString443());
            cmbProjectOverview1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbProjectOverview1.FormattingEnabled = true;
            cmbProjectOverview1.Name = StringDecoder.GetString443();
            // 
            // cmbProjectOverview2
            // 
            tlpProjectOverview.SetColumnSpan(cmbProjectOverview2, 2);
            resources.ApplyResources(cmbProjectOverview2, StringDecoder.GetString444());
            cmbProjectOverview2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbProjectOverview2.FormattingEnabled = true;
            cmbProjectOverview2.Name = StringDecoder.GetString444();
            // 
            // cmbProjectOverview3
            // 
            tlpProjectOverview.SetColumnSpan(cmbProjectOverview3, 2);
            resources.ApplyResources(cmbProjectOverview3, StringDecoder.GetString445());
            cmbProjectOverview3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbProjectOverview3.FormattingEnabled = true;
            cmbProjectOverview3.Name = StringDecoder.GetString445();
            // 
            // btnProjectOverviewAction2
            // 
            resources.ApplyResources(btnProjectOverviewAction2, StringDecoder.GetString446());
            btnProjectOverviewAction2.Name = StringDecoder.GetString446();
            btnProjectOverviewAction2.UseVisualStyleBackColor = true;
            btnProjectOverviewAction2.Click += btnProjectOverviewAction2_Click;
            // 
            // btnProjectOverviewAction3
            // 
            tlpProjectOverview.SetColumnSpan(btnProjectOverviewAction3, 2);
            resources.ApplyResources(btnProjectOverviewAction3, StringDecoder.GetString447());
            btnProjectOverviewAction3.Name = StringDecoder.GetString447();
            btnProjectOverviewAction3.UseVisualStyleBackColor = true;
            btnProjectOverviewAction3.Click += btnProjectOverviewAction3_Click;
            // 
            // btnProjectOverviewAction1
            // 
            resources.ApplyResources(btnProjectOverviewAction1, StringDecoder.GetString448());
            btnProjectOverviewAction1.Name = StringDecoder.GetString448();
            btnProjectOverviewAction1.UseVisualStyleBackColor = true;
            btnProjectOverviewAction1.Click += btnProjectOverviewAction1_Click;
            // 
            // tlpProjectOverviewToggle
            // 
            resources.ApplyResources(tlpProjectOverviewToggle, StringDecoder.GetString449());
            tlpProjectOverviewToggle.Controls.Add(btnProjectOverviewToggle, 0, 0);
            tlpProjectOverviewToggle.Controls.Add(lblProjectOverviewToggle, 1, 0);
            tlpProjectOverviewToggle.Name = StringDecoder.GetString449();
            // 
            // btnProjectOverviewToggle
            // 
            resources.ApplyResources(btnProjectOverviewToggle, StringDecoder.GetString450());
            btnProjectOverviewToggle.Name = StringDecoder.GetString450();
            btnProjectOverviewToggle.Click += btnProjectOverviewToggle_Click;
            btnProjectOverviewToggle.UseVisualStyleBackColor = true;
            // 
            // lblProjectOverviewToggle
            // 
            resources.ApplyResources(lblProjectOverviewToggle, StringDecoder.GetString451());
            lblProjectOverviewToggle.Name = StringDecoder.GetString451();
            // 
            // tlpSideButtons
            // 
            resources.ApplyResources(tlpSideButtons, StringDecoder.GetString452());
            tlpSideButtons.Controls.Add(btnSidePanel1, 0, 0);
            tlpSideButtons.Controls.Add(btnSidePanel2, 1, 0);
            tlpSideButtons.Controls.Add(btnSidePanel3, 2, 0);
            tlpSideButtons.Name = StringDecoder.GetString452();
            // 
            // btnSidePanel1
            // 
            resources.ApplyResources(btnSidePanel1, StringDecoder.GetString453());
            btnSidePanel1.Name = StringDecoder.GetString453();
            btnSidePanel1.UseVisualStyleBackColor = true;
            btnSidePanel1.Click += btnSidePanel1_Click;
            // 
            // btnSidePanel2
            // 
            resources.ApplyResources(btnSidePanel2, StringDecoder.GetString454());
            btnSidePanel2.Name = StringDecoder.GetString454();
            btnSidePanel2.UseVisualStyleBackColor = true;
            btnSidePanel2.Click += btnSidePanel2_Click;
            // 
            // btnSidePanel3
            // 
            resources.ApplyResources(btnSidePanel3, StringDecoder.GetString455());
            btnSidePanel3.Name = StringDecoder.GetString455();
            btnSidePanel3.UseVisualStyleBackColor = true;
            btnSidePanel3.Click += btnSidePanel3_Click;
            // 
            // pbLogo2020
            // 
            resources.ApplyResources(pbLogo2020, StringDecoder.GetString456());
            pbLogo2020.Image = Properties.Resources._2020_PNG_Logo_Master_Relleno_Blanco;
            pbLogo2020.Name = StringDecoder.GetString456();
            pbLogo2020.TabStop = false;
            pbLogo2020.Click += pbLogo2020_Click;
            // 
            // cmsSwitchFile
            // 
            cmsSwitchFile.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsSwitchFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cmsSwitchFileItem });
            cmsSwitchFile.Name = StringDecoder.GetString457();
            resources.ApplyResources(cmsSwitchFile, StringDecoder.GetString457());
            // 
            // cmsSwitchFileItem
            // 
            cmsSwitchFileItem.Name = StringDecoder.GetString458();
            resources.ApplyResources(cmsSwitchFileItem, StringDecoder.GetString458());
            cmsSwitchFileItem.Click += cmsSwitchFileItem_Click;
            // 
            // cmsFiles
            // 
            cmsFiles.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cmsFile_NFO, cmsFileOpenInVSC, cmsFileOpenInRenPy });
            cmsFiles.Name = StringDecoder.GetString459();
            resources.ApplyResources(cmsFiles, StringDecoder.GetString459());
            // 
            // cmsFile_NFO
            // 
            cmsFile_NFO.Name = StringDecoder.GetString460();
            resources.ApplyResources(cmsFile_NFO, StringDecoder.GetString460());
            cmsFile_NFO.Click += cmsFile_NFO_Click;
            // 
            // cmsFileOpenInVSC
            // 
            cmsFileOpenInVSC.Name = StringDecoder.GetString461();
            resources.ApplyResources(cmsFileOpenInVSC, StringDecoder.GetString461());
            cmsFileOpenInVSC.Click += cmsFileOpenInVSC_Click;
            // 
            // cmsFileOpenInRenPy
            // 
            cmsFileOpenInRenPy.Name = StringDecoder.GetString462();
            resources.ApplyResources(cmsFileOpenInRenPy, StringDecoder.GetString462());
            cmsFileOpenInRenPy.Click += cmsFileOpenInRenPy_Click;
            // 
            // frmMainForm
            // 
            resources.ApplyResources(this, StringDecoder.GetString2());
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpMain);
            MaximizeBox = false;
            Name = StringDecoder.GetString463();
            FormClosing += frmMainForm_FormClosing;
            Load += frmMainForm_Load;
            Shown += frmMainForm_Shown;
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            msMenu.ResumeLayout(false);
            msMenu.PerformLayout();
            tlpProgressBar.ResumeLayout(false);
            tbcMain.ResumeLayout(false);
            tbpProjectStartup.ResumeLayout(false);
            tlpProjectStartup.ResumeLayout(false);
            grpProjectManagement.ResumeLayout(false);
            tlpProjectManagement.ResumeLayout(false);
            tlpProjectManagement.PerformLayout();
            grpFileManagement.ResumeLayout(false);
            tlpFileManagement.ResumeLayout(false);
            tlpFileManagement.PerformLayout();
            grpFileEditToolTray.ResumeLayout(false);
            tlpFileEditToolTray.ResumeLayout(false);
            tlpFileEditToolTray.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbFileEditToolTrayTooltip).EndInit();
            grpFileEditGlobalEditorSettings.ResumeLayout(false);
            tlpFileEditGlobalEditorSettings.ResumeLayout(false);
            tlpFileEditGlobalEditorSettings.PerformLayout();
            tlpFileEditGlobalEditorSettingsAutoWidth.ResumeLayout(false);
            tlpFileEditGlobalEditorSettingsAutoWidth.PerformLayout();
            tbpCodeEditor.ResumeLayout(false);
            tlpEditorTabs.ResumeLayout(false);
            grpLabelManagement.ResumeLayout(false);
            tlpLabelManagement.ResumeLayout(false);
            tlpLabelManagement.PerformLayout();
            grpLabelLineCount.ResumeLayout(false);
            tlpLabelLineCount.ResumeLayout(false);
            tlpLabelLineCount.PerformLayout();
            grpLabelActions.ResumeLayout(false);
            tlpLabelActions.ResumeLayout(false);
            tlpLabelActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbLabelActionsTooltip).EndInit();
            grpLabelEditorSettings.ResumeLayout(false);
            grpLabelEditorSettings.PerformLayout();
            tbpLineEditor.ResumeLayout(false);
            tlpLineEditing.ResumeLayout(false);
            grpLineManipulation.ResumeLayout(false);
            tlpLineManipulation.ResumeLayout(false);
            tlpLineManipulation.PerformLayout();
            grpLineTranslation.ResumeLayout(false);
            tlpLineTranslation.ResumeLayout(false);
            tlpLineTranslation.PerformLayout();
            tbpSyteZaTools.ResumeLayout(false);
            tlpSyteZaTools.ResumeLayout(false);
            tlpSyteZaTools.PerformLayout();
            grpMassAction.ResumeLayout(false);
            tlpMassAction.ResumeLayout(false);
            tlpMassAction.PerformLayout();
            grpFlags.ResumeLayout(false);
            tlpFlags.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbFlag1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbFlag6).EndInit();
            tbpTestingStation.ResumeLayout(false);
            tlpTestingStation.ResumeLayout(false);
            grpLanguageCodes.ResumeLayout(false);
            tlpLanguageCodes.ResumeLayout(false);
            tlpLanguageCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbLanguageCodesFlag).EndInit();
            tlpSidePanel.ResumeLayout(false);
            tlpMenuColor.ResumeLayout(false);
            tlpMenuColor.PerformLayout();
            grpProjectOverview.ResumeLayout(false);
            tlpProjectOverview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbProjectOverviewImage).EndInit();
            tlpProjectOverviewToggle.ResumeLayout(false);
            tlpProjectOverviewToggle.PerformLayout();
            tlpSideButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbLogo2020).EndInit();
            cmsSwitchFile.ResumeLayout(false);
            cmsFiles.ResumeLayout(false);
            ResumeLayout(false);
            RenPyLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.ProgressBar pbProjectProgress;
        private System.Windows.Forms.Label lblProjectProgress;
        private System.Windows.Forms.MenuStrip msMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileNew;
        private System.Windows.Forms.ToolStripMenuItem ofdLoadProject;
        private System.Windows.Forms.ToolStripMenuItem sdrSaveProject;
        private System.Windows.Forms.ToolStripMenuItem sdrSaveProjectAs;
        private System.Windows.Forms.ToolStripMenuItem mnuFileImport;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExport;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExportFirst;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExportSecond;
        private System.Windows.Forms.ToolStripMenuItem xliXLS;
        private System.Windows.Forms.ToolStripMenuItem xliXLSExcelFile;
        private System.Windows.Forms.ToolStripMenuItem xliXLSGoogleSheets;
        private System.Windows.Forms.ToolStripMenuItem xliRPY;
        private System.Windows.Forms.ToolStripMenuItem xliRPYAllDialogue;
        private System.Windows.Forms.ToolStripMenuItem xliRPYDialogueInSelectedFile;
        private System.Windows.Forms.ToolStripMenuItem xliRPYOnlyUntranslatedDialogue;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnutRenPyEnvironment;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpOther;
        private System.Windows.Forms.ToolStripMenuItem mnuEditorHelp;
        private System.Windows.Forms.TableLayoutPanel tlpProgressBar;
        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tbpProjectStartup;
        private System.Windows.Forms.TableLayoutPanel tlpProjectStartup;
        private System.Windows.Forms.GroupBox grpProjectManagement;
        private System.Windows.Forms.TableLayoutPanel tlpProjectManagement;
        private System.Windows.Forms.Label lblProjectGame;
        private System.Windows.Forms.Label lblProjectOutputFolder;
        private System.Windows.Forms.Label lblProjectLanguage;
        private System.Windows.Forms.ComboBox cmbProjectGame;
        private System.Windows.Forms.ComboBox cmbProjectLanguage;
        private System.Windows.Forms.GroupBox grpFileManagement;
        private System.Windows.Forms.TableLayoutPanel tlpFileManagement;
        private System.Windows.Forms.Label lblFileType;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Label lblSort;
        private System.Windows.Forms.ComboBox cmbFileType;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.Label lblFileSearch;
        private System.Windows.Forms.ComboBox cmbFileSearch;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.Button btnCollapseAll;
        private System.Windows.Forms.Button btnExpandAll;
        private System.Windows.Forms.GroupBox grpFileEditToolTray;
        private System.Windows.Forms.TableLayoutPanel tlpFileEditToolTray;
        private System.Windows.Forms.Label lblFileEditExport;
        private System.Windows.Forms.ComboBox cmbFileEditExport;
        private System.Windows.Forms.Label lblFileEditImport;
        private System.Windows.Forms.ComboBox cmbFileEditReload;
        private System.Windows.Forms.ComboBox cmbFileEditImport;
        private System.Windows.Forms.Label lblFileEditLanguage;
        private System.Windows.Forms.Button btnFileEditReload;
        private System.Windows.Forms.Button btnFileEditSave;
        private System.Windows.Forms.Button btnFileEditSaveAll;
        private System.Windows.Forms.Button btnFileEditDelete;
        private System.Windows.Forms.PictureBox pbFileEditToolTrayTooltip;
        private System.Windows.Forms.Label lblFileEditEncoding;
        private System.Windows.Forms.ComboBox cmbFileEditEncoding;
        private System.Windows.Forms.GroupBox grpFileEditGlobalEditorSettings;
        private System.Windows.Forms.TableLayoutPanel tlpFileEditGlobalEditorSettings;
        private System.Windows.Forms.CheckBox chkFileEditGlobalEditorSettingsAutoSave;
        private System.Windows.Forms.ComboBox cmbFileEditGlobalEditorSettingsAutoReload;
        private System.Windows.Forms.TableLayoutPanel tlpFileEditGlobalEditorSettingsAutoWidth;
        private System.Windows.Forms.CheckBox chkFileEditGlobalEditorSettingsAutoWidth;
        private System.Windows.Forms.CheckBox chkFileEditGlobalEditorSettingsAutoHeight;
        private System.Windows.Forms.CheckBox chkFileEditGlobalEditorSettingsAutoPositionX;
        private System.Windows.Forms.CheckBox chkFileEditGlobalEditorSettingsAutoPositionY;
        private System.Windows.Forms.CheckBox chkFileEditGlobalEditorSettingsCreateTranslationFiles;
        private System.Windows.Forms.Button btnFileEditDetectLanguageEncoding;
        private System.Windows.Forms.ComboBox cmbFileEditLanguageCodes;
        private System.Windows.Forms.ListBox lbcWorkspace;
        private System.Windows.Forms.TabPage tbpCodeEditor;
        private System.Windows.Forms.TableLayoutPanel tlpEditorTabs;
        private System.Windows.Forms.ListBox lbcDialogueEditor;
        private System.Windows.Forms.GroupBox grpLabelManagement;
        private System.Windows.Forms.TableLayoutPanel tlpLabelManagement;
        private System.Windows.Forms.Label lblLabelsAmountRenPySL;
        private System.Windows.Forms.Label lblLabelsAmountTL;
        private System.Windows.Forms.Label lblLabelsRenPySL;
        private System.Windows.Forms.ComboBox cmbLabelsAmountRenPySL;
        private System.Windows.Forms.ComboBox cmbLabelsAmountTL;
        private System.Windows.Forms.GroupBox grpLabelLineCount;
        private System.Windows.Forms.TableLayoutPanel tlpLabelLineCount;
        private System.Windows.Forms.Label lblLabelLinesRenPySL;
        private System.Windows.Forms.Label lblLabelLinesTL;
        private System.Windows.Forms.Label lblLabelLinesTLOfRenPySL;
        private System.Windows.Forms.ComboBox cmbLabelLinesRenPySL;
        private System.Windows.Forms.ComboBox cmbLabelLinesTL;
        private System.Windows.Forms.Label lblLabelLinesSearch;
        private System.Windows.Forms.ComboBox cmbLabelLinesSearch;
        private System.Windows.Forms.ComboBox cmbLabelLinesTLOfRenPySL;
        private System.Windows.Forms.GroupBox grpLabelActions;
        private System.Windows.Forms.TableLayoutPanel tlpLabelActions;
        private System.Windows.Forms.Label lblLabelActionsFile;
        private System.Windows.Forms.ComboBox cmbLabelActionsFile;
        private System.Windows.Forms.Label lblLabelActionsPath;
        private System.Windows.Forms.Label lblLabelActionsLanguage;
        private System.Windows.Forms.Button btnLabelActionsReload;
        private System.Windows.Forms.Button btnLabelActionsSave;
        private System.Windows.Forms.Button btnLabelActionsRevert;
        private System.Windows.Forms.Button btnLabelActionsDelete;
        private System.Windows.Forms.PictureBox pbLabelActionsTooltip;
        private System.Windows.Forms.GroupBox grpLabelEditorSettings;
        private System.Windows.Forms.CheckBox chkLabelSettingsManual;
        private System.Windows.Forms.ComboBox cmbLabelFontName;
        private System.Windows.Forms.ComboBox cmbLabelActionsLanguage;
        private System.Windows.Forms.TextBox txbLabelActionsPath;
        private System.Windows.Forms.Label lblLabelActionsEncoding;
        private System.Windows.Forms.ComboBox cmbLabelActionsEncoding;
        private System.Windows.Forms.TabPage tbpLineEditor;
        private System.Windows.Forms.TableLayoutPanel tlpLineEditing;
        private System.Windows.Forms.GroupBox grpLineManipulation;
        private System.Windows.Forms.TableLayoutPanel tlpLineManipulation;
        private System.Windows.Forms.Button btnLineAddNew;
        private System.Windows.Forms.Button btnLineDelete;
        private System.Windows.Forms.GroupBox grpLineTranslation;
        private System.Windows.Forms.TableLayoutPanel tlpLineTranslation;
        private System.Windows.Forms.Label lblLineTranslationRenPySL;
        private System.Windows.Forms.ComboBox cmbLineTranslationRenPySL;
        private System.Windows.Forms.Label lblLineTranslationTL;
        private System.Windows.Forms.ComboBox cmbLineTranslationTL;
        private System.Windows.Forms.Button btnLineSave;
        private System.Windows.Forms.Label lblLineSpeakerRenPySL;
        private System.Windows.Forms.ComboBox cmbLineSpeakerList;
        private System.Windows.Forms.TabPage tbpSyteZaTools;
        private System.Windows.Forms.TableLayoutPanel tlpSyteZaTools;
        private System.Windows.Forms.GroupBox grpMassAction;
        private System.Windows.Forms.TableLayoutPanel tlpMassAction;
        private System.Windows.Forms.Button btnMassActionEditAdd;
        private System.Windows.Forms.Button btnMassActionEditRemove;
        private System.Windows.Forms.Label lblMassActionEditRemove;
        private System.Windows.Forms.Label lblMassActionFileAdd;
        private System.Windows.Forms.Button btnMassActionFileAdd;
        private System.Windows.Forms.Button btnMassActionFileRemove;
        private System.Windows.Forms.Label lblMassActionCountAdd;
        private System.Windows.Forms.Button btnMassActionEditNamesToDialogue;
        private System.Windows.Forms.Label lblMassActionFileRemove;
        private System.Windows.Forms.Button btnMassActionFileNamesToDialogue;
        private System.Windows.Forms.Label lblMassActionCountRemove;
        private System.Windows.Forms.Label lblMassActionEditAdd;
        private System.Windows.Forms.GroupBox grpEncodingLib;
        private System.Windows.Forms.GroupBox grpFlags;
        private System.Windows.Forms.TableLayoutPanel tlpFlags;
        private System.Windows.Forms.PictureBox pbFlag1;
        private System.Windows.Forms.PictureBox pbFlag2;
        private System.Windows.Forms.PictureBox pbFlag3;
        private System.Windows.Forms.PictureBox pbFlag4;
        private System.Windows.Forms.PictureBox pbFlag5;
        private System.Windows.Forms.PictureBox pbFlag6;
        private System.Windows.Forms.TabPage tbpTestingStation;
        private System.Windows.Forms.TableLayoutPanel tlpTestingStation;
        private System.Windows.Forms.GroupBox grpLanguageCodes;
        private System.Windows.Forms.TableLayoutPanel tlpLanguageCodes;
        private System.Windows.Forms.Label lblLanguageCodesCode;
        private System.Windows.Forms.TextBox txbLanguageCodesShortCode;
        private System.Windows.Forms.Label lblLanguageCodesLanguage;
        private System.Windows.Forms.Label lblLanguageCodesHint;
        private System.Windows.Forms.TextBox txbLanguageCodesLanguage;
        private System.Windows.Forms.PictureBox pbLanguageCodesFlag;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tlpSidePanel;
        private System.Windows.Forms.TableLayoutPanel tlpMenuColor;
        private System.Windows.Forms.RadioButton btnDarkMode;
        private System.Windows.Forms.RadioButton btnLightMode;
        private System.Windows.Forms.Button btnResetConfigs;
        private CustomButton btnThemeSwitch;
        private System.Windows.Forms.GroupBox grpProjectOverview;
        private System.Windows.Forms.TableLayoutPanel tlpProjectOverview;
        private System.Windows.Forms.PictureBox pbProjectOverviewImage;
        private System.Windows.Forms.Button btnProjectOverviewImage;
        private System.Windows.Forms.ComboBox cmbProjectOverview1;
        private System.Windows.Forms.ComboBox cmbProjectOverview2;
        private System.Windows.Forms.ComboBox cmbProjectOverview3;
        private System.Windows.Forms.Button btnProjectOverviewAction2;
        private System.Windows.Forms.Button btnProjectOverviewAction3;
        private System.Windows.Forms.Button btnProjectOverviewAction1;
        private System.Windows.Forms.TableLayoutPanel tlpProjectOverviewToggle;
        private CustomButton btnProjectOverviewToggle;
        private System.Windows.Forms.Label lblProjectOverviewToggle;
        private System.Windows.Forms.TableLayoutPanel tlpSideButtons;
        private System.Windows.Forms.Button btnSidePanel1;
        private System.Windows.Forms.Button btnSidePanel2;
        private System.Windows.Forms.Button btnSidePanel3;
        private System.Windows.Forms.PictureBox pbLogo2020;
        private System.Windows.Forms.ContextMenuStrip cmsSwitchFile;
        private System.Windows.Forms.ToolStripMenuItem cmsSwitchFileItem;
        private System.Windows.Forms.ContextMenuStrip cmsFiles;
        private System.Windows.Forms.ToolStripMenuItem cmsFile_NFO;
        private System.Windows.Forms.ToolStripMenuItem cmsFileOpenInVSC;
        private System.Windows.Forms.ToolStripMenuItem cmsFileOpenInRenPy;
    }
}
