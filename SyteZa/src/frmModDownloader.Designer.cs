namespace SyteZa {
    partial class frmModDownloader {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModDownloader));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpModDownloader = new System.Windows.Forms.TableLayoutPanel();
            this.grpInfoModDownloader = new System.Windows.Forms.GroupBox();
            this.tlpInfoModDownloader = new System.Windows.Forms.TableLayoutPanel();
            this.cmbVersionsModDownloader = new System.Windows.Forms.ComboBox();
            this.lblGameModDownloader = new System.Windows.Forms.Label();
            this.lblModsModDownloader = new System.Windows.Forms.Label();
            this.lblModsValueModDownloader = new System.Windows.Forms.Label();
            this.btnGenerateCodeModDownloader = new System.Windows.Forms.Button();
            this.chkFilterCheckForUpdates = new SyteZa.ControlsExtensions.CheckBoxWithToolTip();
            this.lblFilterCheckForUpdates = new System.Windows.Forms.Label();
            this.cmbGameModDownloader = new System.Windows.Forms.ComboBox();
            this.lblLibraryModDownloader = new System.Windows.Forms.Label();
            this.lblVersionModDownloader = new System.Windows.Forms.Label();
            this.lblVersionValueModDownloader = new System.Windows.Forms.Label();
            this.dgvModsModDownloader = new System.Windows.Forms.DataGridView();
            this.ModName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModVersion = new System.Windows.Forms.DataGridViewTextBoxColumn(); // A version is text, not a check box (DataError on every row).
            this.ModVersionInstalled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModInformation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModCompatibility = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsModVerified = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsModInstalling = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsSingleFile = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsWorkshop = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ModCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModDownloadSHA256 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModFileSHA256 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModLocalPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModAlreadyExists = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsOptionalMod = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnActivationCodeModDownloader = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tlpProgressModDownloader = new System.Windows.Forms.TableLayoutPanel();
            this.grpProgressDetailsModDownloader = new System.Windows.Forms.GroupBox();
            this.tlpProgressDetailsModDownloader = new System.Windows.Forms.TableLayoutPanel();
            this.lblModDownloadingModDownloader = new System.Windows.Forms.Label();
            this.pgbModDownloadModDownloader = new System.Windows.Forms.ProgressBar();
            this.lblFilesSizeModDownloader = new System.Windows.Forms.Label();
            this.lblFilesSizeValueModDownloader = new System.Windows.Forms.Label();
            this.lblCheckingForUpdatesModDownloader = new System.Windows.Forms.Label();
            this.lblCheckingForUpdatesValueModDownloader = new System.Windows.Forms.Label();
            this.lblProgressStatusModDownloader = new System.Windows.Forms.Label();
            this.lblProgressStatusValueModDownloader = new System.Windows.Forms.Label();
            this.grpProgressModDownloader = new System.Windows.Forms.GroupBox();
            this.tlpProgressModModDownloader = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatusModDownloader = new System.Windows.Forms.Label();
            this.lblStatusValueModDownloader = new System.Windows.Forms.Label();
            this.pgbProgressModDownloader = new System.Windows.Forms.ProgressBar();
            this.tlpModDownloader.SuspendLayout();
            this.grpInfoModDownloader.SuspendLayout();
            this.tlpInfoModDownloader.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dgvModsModDownloader ) ).BeginInit();
            this.tlpProgressModDownloader.SuspendLayout();
            this.grpProgressDetailsModDownloader.SuspendLayout();
            this.tlpProgressDetailsModDownloader.SuspendLayout();
            this.grpProgressModDownloader.SuspendLayout();
            this.tlpProgressModModDownloader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpModDownloader
            // 
            resources.ApplyResources(this.tlpModDownloader, "tlpModDownloader");
            this.tlpModDownloader.Controls.Add(this.grpInfoModDownloader, 0, 0);
            this.tlpModDownloader.Controls.Add(this.dgvModsModDownloader, 0, 1);
            this.tlpModDownloader.Controls.Add(this.tlpProgressModDownloader, 0, 2);
            this.tlpModDownloader.Name = "tlpModDownloader";
            // 
            // grpInfoModDownloader
            // 
            this.grpInfoModDownloader.Controls.Add(this.tlpInfoModDownloader);
            resources.ApplyResources(this.grpInfoModDownloader, "grpInfoModDownloader");
            this.grpInfoModDownloader.Name = "grpInfoModDownloader";
            this.grpInfoModDownloader.TabStop = false;
            // 
            // tlpInfoModDownloader
            // 
            resources.ApplyResources(this.tlpInfoModDownloader, "tlpInfoModDownloader");
            this.tlpInfoModDownloader.Controls.Add(this.cmbVersionsModDownloader, 3, 0);
            this.tlpInfoModDownloader.Controls.Add(this.lblGameModDownloader, 0, 0);
            this.tlpInfoModDownloader.Controls.Add(this.lblModsModDownloader, 2, 1);
            this.tlpInfoModDownloader.Controls.Add(this.lblModsValueModDownloader, 3, 1);
            this.tlpInfoModDownloader.Controls.Add(this.btnGenerateCodeModDownloader, 6, 0);
            this.tlpInfoModDownloader.Controls.Add(this.chkFilterCheckForUpdates, 6, 1);
            this.tlpInfoModDownloader.Controls.Add(this.lblFilterCheckForUpdates, 7, 1);
            this.tlpInfoModDownloader.Controls.Add(this.cmbGameModDownloader, 1, 0);
            this.tlpInfoModDownloader.Controls.Add(this.lblLibraryModDownloader, 2, 0);
            this.tlpInfoModDownloader.Controls.Add(this.lblVersionModDownloader, 4, 1);
            this.tlpInfoModDownloader.Controls.Add(this.lblVersionValueModDownloader, 5, 1);
            this.tlpInfoModDownloader.Name = "tlpInfoModDownloader";
            // 
            // cmbVersionsModDownloader
            // 
            this.tlpInfoModDownloader.SetColumnSpan(this.cmbVersionsModDownloader, 3);
            resources.ApplyResources(this.cmbVersionsModDownloader, "cmbVersionsModDownloader");
            this.cmbVersionsModDownloader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersionsModDownloader.FormattingEnabled = true;
            this.cmbVersionsModDownloader.Name = "cmbVersionsModDownloader";
            // 
            // lblGameModDownloader
            // 
            resources.ApplyResources(this.lblGameModDownloader, "lblGameModDownloader");
            this.lblGameModDownloader.Name = "lblGameModDownloader";
            // 
            // lblModsModDownloader
            // 
            resources.ApplyResources(this.lblModsModDownloader, "lblModsModDownloader");
            this.lblModsModDownloader.Name = "lblModsModDownloader";
            // 
            // lblModsValueModDownloader
            // 
            resources.ApplyResources(this.lblModsValueModDownloader, "lblModsValueModDownloader");
            this.lblModsValueModDownloader.Name = "lblModsValueModDownloader";
            // 
            // btnGenerateCodeModDownloader
            // 
            this.tlpInfoModDownloader.SetColumnSpan(this.btnGenerateCodeModDownloader, 2);
            resources.ApplyResources(this.btnGenerateCodeModDownloader, "btnGenerateCodeModDownloader");
            this.btnGenerateCodeModDownloader.Name = "btnGenerateCodeModDownloader";
            this.btnGenerateCodeModDownloader.UseVisualStyleBackColor = true;
            this.btnGenerateCodeModDownloader.Click += new System.EventHandler(this.btnGenerateCodeModDownloader_Click);
            // 
            // chkFilterCheckForUpdates
            // 
            resources.ApplyResources(this.chkFilterCheckForUpdates, "chkFilterCheckForUpdates");
            this.chkFilterCheckForUpdates.Name = "chkFilterCheckForUpdates";
            this.chkFilterCheckForUpdates.UseVisualStyleBackColor = true;
            this.chkFilterCheckForUpdates.CheckedChanged += new System.EventHandler(this.chkFilterCheckForUpdates_CheckedChanged);
            // 
            // lblFilterCheckForUpdates
            // 
            resources.ApplyResources(this.lblFilterCheckForUpdates, "lblFilterCheckForUpdates");
            this.lblFilterCheckForUpdates.Name = "lblFilterCheckForUpdates";
            // 
            // cmbGameModDownloader
            // 
            resources.ApplyResources(this.cmbGameModDownloader, "cmbGameModDownloader");
            this.cmbGameModDownloader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGameModDownloader.FormattingEnabled = true;
            this.cmbGameModDownloader.Name = "cmbGameModDownloader";
            // 
            // lblLibraryModDownloader
            // 
            resources.ApplyResources(this.lblLibraryModDownloader, "lblLibraryModDownloader");
            this.lblLibraryModDownloader.Name = "lblLibraryModDownloader";
            // 
            // lblVersionModDownloader
            // 
            resources.ApplyResources(this.lblVersionModDownloader, "lblVersionModDownloader");
            this.lblVersionModDownloader.Name = "lblVersionModDownloader";
            // 
            // lblVersionValueModDownloader
            // 
            resources.ApplyResources(this.lblVersionValueModDownloader, "lblVersionValueModDownloader");
            this.lblVersionValueModDownloader.Name = "lblVersionValueModDownloader";
            // 
            // dgvModsModDownloader
            // 
            this.dgvModsModDownloader.AllowUserToAddRows = false;
            this.dgvModsModDownloader.AllowUserToDeleteRows = false;
            this.dgvModsModDownloader.AllowUserToResizeColumns = false;
            this.dgvModsModDownloader.AllowUserToResizeRows = false;
            this.dgvModsModDownloader.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvModsModDownloader.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvModsModDownloader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModsModDownloader.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ModName,
            this.ModVersion,
            this.ModVersionInstalled,
            this.ModAction,
            this.ModInformation,
            this.ModCompatibility,
            this.ModCategory,
            this.ModDescription,
            this.IsModVerified,
            this.IsModInstalling,
            this.IsSingleFile,
            this.IsWorkshop,
            this.ModCode,
            this.ModDownloadSHA256,
            this.ModFileSHA256,
            this.ModURL,
            this.ModLocalPath,
            this.ModAlreadyExists,
            this.IsOptionalMod,
            this.btnActivationCodeModDownloader});
            resources.ApplyResources(this.dgvModsModDownloader, "dgvModsModDownloader");
            this.dgvModsModDownloader.MultiSelect = false;
            this.dgvModsModDownloader.Name = "dgvModsModDownloader";
            this.dgvModsModDownloader.RowHeadersVisible = false;
            this.dgvModsModDownloader.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvModsModDownloader.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvModsModDownloader_CellContentClick);
            // 
            // ModName
            // 
            this.ModName.DataPropertyName = "ModName";
            resources.ApplyResources(this.ModName, "ModName");
            this.ModName.Name = "ModName";
            this.ModName.ReadOnly = true;
            // 
            // ModVersion
            // 
            this.ModVersion.DataPropertyName = "ModVersion";
            resources.ApplyResources(this.ModVersion, "ModVersion");
            this.ModVersion.Name = "ModVersion";
            this.ModVersion.ReadOnly = true;
            // 
            // ModVersionInstalled
            // 
            this.ModVersionInstalled.DataPropertyName = "ModVersionInstalled";
            resources.ApplyResources(this.ModVersionInstalled, "ModVersionInstalled");
            this.ModVersionInstalled.Name = "ModVersionInstalled";
            this.ModVersionInstalled.ReadOnly = true;
            // 
            // ModAction
            // 
            this.ModAction.DataPropertyName = "Action";
            resources.ApplyResources(this.ModAction, "ModAction");
            this.ModAction.Name = "ModAction";
            this.ModAction.ReadOnly = true;
            // 
            // ModInformation
            // 
            this.ModInformation.DataPropertyName = "Information";
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ModInformation.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.ModInformation, "ModInformation");
            this.ModInformation.Name = "ModInformation";
            this.ModInformation.ReadOnly = true;
            // 
            // ModCompatibility
            // 
            this.ModCompatibility.DataPropertyName = "Compatibility";
            resources.ApplyResources(this.ModCompatibility, "ModCompatibility");
            this.ModCompatibility.Name = "ModCompatibility";
            this.ModCompatibility.ReadOnly = true;
            // 
            // ModCategory
            // 
            this.ModCategory.DataPropertyName = "ModCategory";
            resources.ApplyResources(this.ModCategory, "ModCategory");
            this.ModCategory.Name = "ModCategory";
            this.ModCategory.ReadOnly = true;
            // 
            // ModDescription
            // 
            this.ModDescription.DataPropertyName = "ModDescription";
            resources.ApplyResources(this.ModDescription, "ModDescription");
            this.ModDescription.Name = "ModDescription";
            this.ModDescription.ReadOnly = true;
            // 
            // IsModVerified
            // 
            this.IsModVerified.DataPropertyName = "IsModVerified";
            resources.ApplyResources(this.IsModVerified, "IsModVerified");
            this.IsModVerified.Name = "IsModVerified";
            this.IsModVerified.ReadOnly = true;
            // 
            // IsModInstalling
            // 
            this.IsModInstalling.DataPropertyName = "IsModInstalling";
            resources.ApplyResources(this.IsModInstalling, "IsModInstalling");
            this.IsModInstalling.Name = "IsModInstalling";
            this.IsModInstalling.ReadOnly = true;
            // 
            // IsSingleFile
            // 
            this.IsSingleFile.DataPropertyName = "IsSingleFile";
            resources.ApplyResources(this.IsSingleFile, "IsSingleFile");
            this.IsSingleFile.Name = "IsSingleFile";
            this.IsSingleFile.ReadOnly = true;
            // 
            // IsWorkshop
            // 
            this.IsWorkshop.DataPropertyName = "IsWorkshop";
            resources.ApplyResources(this.IsWorkshop, "IsWorkshop");
            this.IsWorkshop.Name = "IsWorkshop";
            this.IsWorkshop.ReadOnly = true;
            // 
            // ModCode
            // 
            this.ModCode.DataPropertyName = "ModCode";
            resources.ApplyResources(this.ModCode, "ModCode");
            this.ModCode.Name = "ModCode";
            this.ModCode.ReadOnly = true;
            // 
            // ModDownloadSHA256
            // 
            this.ModDownloadSHA256.DataPropertyName = "ModDownloadSHA256";
            resources.ApplyResources(this.ModDownloadSHA256, "ModDownloadSHA256");
            this.ModDownloadSHA256.Name = "ModDownloadSHA256";
            this.ModDownloadSHA256.ReadOnly = true;
            // 
            // ModFileSHA256
            // 
            this.ModFileSHA256.DataPropertyName = "ModFileSHA256";
            resources.ApplyResources(this.ModFileSHA256, "ModFileSHA256");
            this.ModFileSHA256.Name = "ModFileSHA256";
            this.ModFileSHA256.ReadOnly = true;
            // 
            // ModURL
            // 
            this.ModURL.DataPropertyName = "ModURL";
            resources.ApplyResources(this.ModURL, "ModURL");
            this.ModURL.Name = "ModURL";
            this.ModURL.ReadOnly = true;
            // 
            // ModLocalPath
            // 
            this.ModLocalPath.DataPropertyName = "ModLocalPath";
            resources.ApplyResources(this.ModLocalPath, "ModLocalPath");
            this.ModLocalPath.Name = "ModLocalPath";
            this.ModLocalPath.ReadOnly = true;
            // 
            // ModAlreadyExists
            // 
            this.ModAlreadyExists.DataPropertyName = "ModAlreadyExists";
            resources.ApplyResources(this.ModAlreadyExists, "ModAlreadyExists");
            this.ModAlreadyExists.Name = "ModAlreadyExists";
            this.ModAlreadyExists.ReadOnly = true;
            // 
            // IsOptionalMod
            // 
            this.IsOptionalMod.DataPropertyName = "IsOptionalMod";
            resources.ApplyResources(this.IsOptionalMod, "IsOptionalMod");
            this.IsOptionalMod.Name = "IsOptionalMod";
            this.IsOptionalMod.ReadOnly = true;
            // 
            // btnActivationCodeModDownloader
            // 
            this.btnActivationCodeModDownloader.DataPropertyName = "btnActivationCodeModDownloader";
            resources.ApplyResources(this.btnActivationCodeModDownloader, "btnActivationCodeModDownloader");
            this.btnActivationCodeModDownloader.Name = "btnActivationCodeModDownloader";
            // 
            // tlpProgressModDownloader
            // 
            resources.ApplyResources(this.tlpProgressModDownloader, "tlpProgressModDownloader");
            this.tlpProgressModDownloader.Controls.Add(this.grpProgressDetailsModDownloader, 0, 0);
            this.tlpProgressModDownloader.Controls.Add(this.grpProgressModDownloader, 0, 1);
            this.tlpProgressModDownloader.Name = "tlpProgressModDownloader";
            // 
            // grpProgressDetailsModDownloader
            // 
            this.grpProgressDetailsModDownloader.Controls.Add(this.tlpProgressDetailsModDownloader);
            resources.ApplyResources(this.grpProgressDetailsModDownloader, "grpProgressDetailsModDownloader");
            this.grpProgressDetailsModDownloader.Name = "grpProgressDetailsModDownloader";
            this.grpProgressDetailsModDownloader.TabStop = false;
            // 
            // tlpProgressDetailsModDownloader
            // 
            resources.ApplyResources(this.tlpProgressDetailsModDownloader, "tlpProgressDetailsModDownloader");
            this.tlpProgressDetailsModDownloader.Controls.Add(this.lblModDownloadingModDownloader, 0, 1);
            this.tlpProgressDetailsModDownloader.Controls.Add(this.pgbModDownloadModDownloader, 1, 1);
            this.tlpProgressDetailsModDownloader.Controls.Add(this.lblFilesSizeModDownloader, 2, 1);
            this.tlpProgressDetailsModDownloader.Controls.Add(this.lblFilesSizeValueModDownloader, 3, 1);
            this.tlpProgressDetailsModDownloader.Controls.Add(this.lblCheckingForUpdatesModDownloader, 0, 0);
            this.tlpProgressDetailsModDownloader.Controls.Add(this.lblCheckingForUpdatesValueModDownloader, 1, 0);
            this.tlpProgressDetailsModDownloader.Controls.Add(this.lblProgressStatusModDownloader, 2, 0);
            this.tlpProgressDetailsModDownloader.Controls.Add(this.lblProgressStatusValueModDownloader, 3, 0);
            this.tlpProgressDetailsModDownloader.Name = "tlpProgressDetailsModDownloader";
            // 
            // lblModDownloadingModDownloader
            // 
            resources.ApplyResources(this.lblModDownloadingModDownloader, "lblModDownloadingModDownloader");
            this.lblModDownloadingModDownloader.Name = "lblModDownloadingModDownloader";
            // 
            // pgbModDownloadModDownloader
            // 
            resources.ApplyResources(this.pgbModDownloadModDownloader, "pgbModDownloadModDownloader");
            this.pgbModDownloadModDownloader.Name = "pgbModDownloadModDownloader";
            this.pgbModDownloadModDownloader.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblFilesSizeModDownloader
            // 
            resources.ApplyResources(this.lblFilesSizeModDownloader, "lblFilesSizeModDownloader");
            this.lblFilesSizeModDownloader.Name = "lblFilesSizeModDownloader";
            // 
            // lblFilesSizeValueModDownloader
            // 
            resources.ApplyResources(this.lblFilesSizeValueModDownloader, "lblFilesSizeValueModDownloader");
            this.lblFilesSizeValueModDownloader.Name = "lblFilesSizeValueModDownloader";
            // 
            // lblCheckingForUpdatesModDownloader
            // 
            resources.ApplyResources(this.lblCheckingForUpdatesModDownloader, "lblCheckingForUpdatesModDownloader");
            this.lblCheckingForUpdatesModDownloader.Name = "lblCheckingForUpdatesModDownloader";
            // 
            // lblCheckingForUpdatesValueModDownloader
            // 
            resources.ApplyResources(this.lblCheckingForUpdatesValueModDownloader, "lblCheckingForUpdatesValueModDownloader");
            this.lblCheckingForUpdatesValueModDownloader.Name = "lblCheckingForUpdatesValueModDownloader";
            // 
            // lblProgressStatusModDownloader
            // 
            resources.ApplyResources(this.lblProgressStatusModDownloader, "lblProgressStatusModDownloader");
            this.lblProgressStatusModDownloader.Name = "lblProgressStatusModDownloader";
            // 
            // lblProgressStatusValueModDownloader
            // 
            resources.ApplyResources(this.lblProgressStatusValueModDownloader, "lblProgressStatusValueModDownloader");
            this.lblProgressStatusValueModDownloader.Name = "lblProgressStatusValueModDownloader";
            // 
            // grpProgressModDownloader
            // 
            this.grpProgressModDownloader.Controls.Add(this.tlpProgressModModDownloader);
            resources.ApplyResources(this.grpProgressModDownloader, "grpProgressModDownloader");
            this.grpProgressModDownloader.Name = "grpProgressModDownloader";
            this.grpProgressModDownloader.TabStop = false;
            // 
            // tlpProgressModModDownloader
            // 
            resources.ApplyResources(this.tlpProgressModModDownloader, "tlpProgressModModDownloader");
            this.tlpProgressModModDownloader.Controls.Add(this.lblStatusModDownloader, 0, 0);
            this.tlpProgressModModDownloader.Controls.Add(this.lblStatusValueModDownloader, 1, 0);
            this.tlpProgressModModDownloader.Controls.Add(this.pgbProgressModDownloader, 2, 0);
            this.tlpProgressModModDownloader.Name = "tlpProgressModModDownloader";
            // 
            // lblStatusModDownloader
            // 
            resources.ApplyResources(this.lblStatusModDownloader, "lblStatusModDownloader");
            this.lblStatusModDownloader.Name = "lblStatusModDownloader";
            // 
            // lblStatusValueModDownloader
            // 
            resources.ApplyResources(this.lblStatusValueModDownloader, "lblStatusValueModDownloader");
            this.lblStatusValueModDownloader.Name = "lblStatusValueModDownloader";
            // 
            // pgbProgressModDownloader
            // 
            resources.ApplyResources(this.pgbProgressModDownloader, "pgbProgressModDownloader");
            this.pgbProgressModDownloader.Name = "pgbProgressModDownloader";
            // 
            // frmModDownloader
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpModDownloader);
            this.MaximizeBox = false;
            this.Name = "frmModDownloader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmModDownloader_FormClosing);
            this.Load += new System.EventHandler(this.frmModDownloader_Load);
            this.tlpModDownloader.ResumeLayout(false);
            this.grpInfoModDownloader.ResumeLayout(false);
            this.tlpInfoModDownloader.ResumeLayout(false);
            this.tlpInfoModDownloader.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dgvModsModDownloader ) ).EndInit();
            this.tlpProgressModDownloader.ResumeLayout(false);
            this.grpProgressDetailsModDownloader.ResumeLayout(false);
            this.tlpProgressDetailsModDownloader.ResumeLayout(false);
            this.tlpProgressDetailsModDownloader.PerformLayout();
            this.grpProgressModDownloader.ResumeLayout(false);
            this.tlpProgressModModDownloader.ResumeLayout(false);
            this.tlpProgressModModDownloader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpModDownloader;
        private System.Windows.Forms.GroupBox grpInfoModDownloader;
        private System.Windows.Forms.TableLayoutPanel tlpInfoModDownloader;
        private System.Windows.Forms.ComboBox cmbGameModDownloader;
        private System.Windows.Forms.Label lblGameModDownloader;
        private System.Windows.Forms.Label lblModsModDownloader;
        private System.Windows.Forms.Label lblModsValueModDownloader;
        private System.Windows.Forms.Button btnGenerateCodeModDownloader;
        private SyteZa.ControlsExtensions.CheckBoxWithToolTip chkFilterCheckForUpdates;
        private System.Windows.Forms.Label lblFilterCheckForUpdates;
        private System.Windows.Forms.ComboBox cmbVersionsModDownloader;
        private System.Windows.Forms.Label lblLibraryModDownloader;
        private System.Windows.Forms.Label lblVersionModDownloader;
        private System.Windows.Forms.Label lblVersionValueModDownloader;
        private System.Windows.Forms.DataGridView dgvModsModDownloader;
        private System.Windows.Forms.TableLayoutPanel tlpProgressModDownloader;
        private System.Windows.Forms.GroupBox grpProgressDetailsModDownloader;
        private System.Windows.Forms.TableLayoutPanel tlpProgressDetailsModDownloader;
        private System.Windows.Forms.Label lblModDownloadingModDownloader;
        private System.Windows.Forms.ProgressBar pgbModDownloadModDownloader;
        private System.Windows.Forms.Label lblFilesSizeModDownloader;
        private System.Windows.Forms.Label lblFilesSizeValueModDownloader;
        private System.Windows.Forms.Label lblCheckingForUpdatesModDownloader;
        private System.Windows.Forms.Label lblCheckingForUpdatesValueModDownloader;
        private System.Windows.Forms.Label lblProgressStatusModDownloader;
        private System.Windows.Forms.Label lblProgressStatusValueModDownloader;
        private System.Windows.Forms.GroupBox grpProgressModDownloader;
        private System.Windows.Forms.TableLayoutPanel tlpProgressModModDownloader;
        private System.Windows.Forms.Label lblStatusModDownloader;
        private System.Windows.Forms.Label lblStatusValueModDownloader;
        private System.Windows.Forms.ProgressBar pgbProgressModDownloader;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModVersionInstalled;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModInformation;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModCompatibility;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModDescription;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsModVerified;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsModInstalling;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsSingleFile;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsWorkshop;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModDownloadSHA256;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModFileSHA256;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModURL;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModLocalPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModAlreadyExists;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsOptionalMod;
        private System.Windows.Forms.DataGridViewButtonColumn btnActivationCodeModDownloader;
    }
}
