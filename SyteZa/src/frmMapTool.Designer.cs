namespace SyteZa
{
    partial class frmMapTool
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapTool));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbProfile = new System.Windows.Forms.GroupBox();
            this.tlpProfile = new System.Windows.Forms.TableLayoutPanel();
            this.lblCompanyNameText = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblProfileNameText = new System.Windows.Forms.Label();
            this.lblProfileName = new System.Windows.Forms.Label();
            this.gbFiles = new System.Windows.Forms.GroupBox();
            this.tlpFiles = new System.Windows.Forms.TableLayoutPanel();
            this.lblFolderRoute = new System.Windows.Forms.Label();
            this.txtFolderRoute = new System.Windows.Forms.TextBox();
            this.btnFolderRoute = new System.Windows.Forms.Button();
            this.lblLeftAmountText = new System.Windows.Forms.Label();
            this.lbLeftAmount = new System.Windows.Forms.Label();
            this.lblLeftRegistersText = new System.Windows.Forms.Label();
            this.lbLeftRegisters = new System.Windows.Forms.Label();
            this.btnGenerateFiles = new System.Windows.Forms.Button();
            this.lblFile = new System.Windows.Forms.Label();
            this.pbAmount = new System.Windows.Forms.ProgressBar();
            this.tlpMain.SuspendLayout();
            this.gbProfile.SuspendLayout();
            this.tlpProfile.SuspendLayout();
            this.gbFiles.SuspendLayout();
            this.tlpFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbProfile, 0, 0);
            this.tlpMain.Controls.Add(this.gbFiles, 0, 1);
            this.tlpMain.Controls.Add(this.btnGenerateFiles, 0, 2);
            this.tlpMain.Controls.Add(this.lblFile, 0, 3);
            this.tlpMain.Controls.Add(this.pbAmount, 1, 3);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbProfile
            // 
            this.tlpMain.SetColumnSpan(this.gbProfile, 2);
            this.gbProfile.Controls.Add(this.tlpProfile);
            resources.ApplyResources(this.gbProfile, "gbProfile");
            this.gbProfile.Name = "gbProfile";
            this.gbProfile.TabStop = false;
            // 
            // tlpProfile
            // 
            resources.ApplyResources(this.tlpProfile, "tlpProfile");
            this.tlpProfile.Controls.Add(this.lblCompanyNameText, 0, 0);
            this.tlpProfile.Controls.Add(this.lblCompanyName, 1, 0);
            this.tlpProfile.Controls.Add(this.lblProfileNameText, 0, 1);
            this.tlpProfile.Controls.Add(this.lblProfileName, 1, 1);
            this.tlpProfile.Name = "tlpProfile";
            // 
            // lblCompanyNameText
            // 
            resources.ApplyResources(this.lblCompanyNameText, "lblCompanyNameText");
            this.lblCompanyNameText.Name = "lblCompanyNameText";
            // 
            // lblCompanyName
            // 
            resources.ApplyResources(this.lblCompanyName, "lblCompanyName");
            this.lblCompanyName.Name = "lblCompanyName";
            // 
            // lblProfileNameText
            // 
            resources.ApplyResources(this.lblProfileNameText, "lblProfileNameText");
            this.lblProfileNameText.Name = "lblProfileNameText";
            // 
            // lblProfileName
            // 
            resources.ApplyResources(this.lblProfileName, "lblProfileName");
            this.lblProfileName.Name = "lblProfileName";
            // 
            // gbFiles
            // 
            this.tlpMain.SetColumnSpan(this.gbFiles, 2);
            this.gbFiles.Controls.Add(this.tlpFiles);
            resources.ApplyResources(this.gbFiles, "gbFiles");
            this.gbFiles.Name = "gbFiles";
            this.gbFiles.TabStop = false;
            // 
            // tlpFiles
            // 
            resources.ApplyResources(this.tlpFiles, "tlpFiles");
            this.tlpFiles.Controls.Add(this.lblFolderRoute, 0, 0);
            this.tlpFiles.Controls.Add(this.txtFolderRoute, 1, 0);
            this.tlpFiles.Controls.Add(this.btnFolderRoute, 3, 0);
            this.tlpFiles.Controls.Add(this.lblLeftAmountText, 1, 1);
            this.tlpFiles.Controls.Add(this.lbLeftAmount, 2, 1);
            this.tlpFiles.Controls.Add(this.lblLeftRegistersText, 1, 2);
            this.tlpFiles.Controls.Add(this.lbLeftRegisters, 2, 2);
            this.tlpFiles.Name = "tlpFiles";
            // 
            // lblFolderRoute
            // 
            resources.ApplyResources(this.lblFolderRoute, "lblFolderRoute");
            this.lblFolderRoute.Name = "lblFolderRoute";
            // 
            // txtFolderRoute
            // 
            resources.ApplyResources(this.txtFolderRoute, "txtFolderRoute");
            this.tlpFiles.SetColumnSpan(this.txtFolderRoute, 2);
            this.txtFolderRoute.Name = "txtFolderRoute";
            // 
            // btnFolderRoute
            // 
            resources.ApplyResources(this.btnFolderRoute, "btnFolderRoute");
            this.btnFolderRoute.Name = "btnFolderRoute";
            this.btnFolderRoute.UseVisualStyleBackColor = true;
            this.btnFolderRoute.Click += new System.EventHandler(this.btnFolderRoute_Click);
            // 
            // lblLeftAmountText
            // 
            resources.ApplyResources(this.lblLeftAmountText, "lblLeftAmountText");
            this.lblLeftAmountText.Name = "lblLeftAmountText";
            // 
            // lbLeftAmount
            // 
            resources.ApplyResources(this.lbLeftAmount, "lbLeftAmount");
            this.lbLeftAmount.Name = "lbLeftAmount";
            // 
            // lblLeftRegistersText
            // 
            resources.ApplyResources(this.lblLeftRegistersText, "lblLeftRegistersText");
            this.lblLeftRegistersText.Name = "lblLeftRegistersText";
            // 
            // lbLeftRegisters
            // 
            resources.ApplyResources(this.lbLeftRegisters, "lbLeftRegisters");
            this.lbLeftRegisters.Name = "lbLeftRegisters";
            // 
            // btnGenerateFiles
            // 
            resources.ApplyResources(this.btnGenerateFiles, "btnGenerateFiles");
            this.tlpMain.SetColumnSpan(this.btnGenerateFiles, 2);
            this.btnGenerateFiles.Name = "btnGenerateFiles";
            this.btnGenerateFiles.UseVisualStyleBackColor = true;
            this.btnGenerateFiles.Click += new System.EventHandler(this.btnGenerateFiles_Click);
            // 
            // lblFile
            // 
            resources.ApplyResources(this.lblFile, "lblFile");
            this.lblFile.Name = "lblFile";
            // 
            // pbAmount
            // 
            resources.ApplyResources(this.pbAmount, "pbAmount");
            this.pbAmount.Name = "pbAmount";
            // 
            // frmMapTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "frmMapTool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMapTool_FormClosing);
            this.Load += new System.EventHandler(this.frmMapTool_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbProfile.ResumeLayout(false);
            this.tlpProfile.ResumeLayout(false);
            this.tlpProfile.PerformLayout();
            this.gbFiles.ResumeLayout(false);
            this.tlpFiles.ResumeLayout(false);
            this.tlpFiles.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbProfile;
        private System.Windows.Forms.TableLayoutPanel tlpProfile;
        private System.Windows.Forms.Label lblCompanyNameText;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblProfileNameText;
        private System.Windows.Forms.Label lblProfileName;
        private System.Windows.Forms.GroupBox gbFiles;
        private System.Windows.Forms.TableLayoutPanel tlpFiles;
        private System.Windows.Forms.Label lblFolderRoute;
        private System.Windows.Forms.TextBox txtFolderRoute;
        private System.Windows.Forms.Button btnFolderRoute;
        private System.Windows.Forms.Label lblLeftAmountText;
        private System.Windows.Forms.Label lbLeftAmount;
        private System.Windows.Forms.Label lblLeftRegistersText;
        private System.Windows.Forms.Label lbLeftRegisters;
        private System.Windows.Forms.Button btnGenerateFiles;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.ProgressBar pbAmount;
    }
}
