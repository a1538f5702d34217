namespace SyteZa
{
    partial class frmErrorLogFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrorLogFile));
            this.tlpErrorLogFile = new System.Windows.Forms.TableLayoutPanel();
            this.txtErrorLogFileBox = new System.Windows.Forms.TextBox();
            this.btnClearErrorLogFile = new System.Windows.Forms.Button();
            this.btnSaveErrorLogFile = new System.Windows.Forms.Button();
            this.tlpErrorLogFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpErrorLogFile
            // 
            resources.ApplyResources(this.tlpErrorLogFile, "tlpErrorLogFile");
            this.tlpErrorLogFile.Controls.Add(this.txtErrorLogFileBox, 0, 0);
            this.tlpErrorLogFile.Controls.Add(this.btnClearErrorLogFile, 0, 1);
            this.tlpErrorLogFile.Controls.Add(this.btnSaveErrorLogFile, 1, 1);
            this.tlpErrorLogFile.Name = "tlpErrorLogFile";
            // 
            // txtErrorLogFileBox
            // 
            this.tlpErrorLogFile.SetColumnSpan(this.txtErrorLogFileBox, 2);
            resources.ApplyResources(this.txtErrorLogFileBox, "txtErrorLogFileBox");
            this.txtErrorLogFileBox.Name = "txtErrorLogFileBox";
            this.txtErrorLogFileBox.ReadOnly = true;
            // 
            // btnClearErrorLogFile
            // 
            resources.ApplyResources(this.btnClearErrorLogFile, "btnClearErrorLogFile");
            this.btnClearErrorLogFile.Name = "btnClearErrorLogFile";
            this.btnClearErrorLogFile.UseVisualStyleBackColor = true;
            this.btnClearErrorLogFile.Click += new System.EventHandler(this.btnClearErrorLogFile_Click);
            // 
            // btnSaveErrorLogFile
            // 
            resources.ApplyResources(this.btnSaveErrorLogFile, "btnSaveErrorLogFile");
            this.btnSaveErrorLogFile.Name = "btnSaveErrorLogFile";
            this.btnSaveErrorLogFile.UseVisualStyleBackColor = true;
            this.btnSaveErrorLogFile.Click += new System.EventHandler(this.btnSaveErrorLogFile_Click);
            // 
            // frmErrorLogFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpErrorLogFile);
            this.Name = "frmErrorLogFile";
            this.Load += new System.EventHandler(this.frmErrorLogFile_Load);
            this.tlpErrorLogFile.ResumeLayout(false);
            this.tlpErrorLogFile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpErrorLogFile;
        private System.Windows.Forms.TextBox txtErrorLogFileBox;
        private System.Windows.Forms.Button btnClearErrorLogFile;
        private System.Windows.Forms.Button btnSaveErrorLogFile;
    }
}
