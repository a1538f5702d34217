/*
 * A Windows Forms dialog that shows a given version in one label, with form and label settings
 * loaded from embedded resources.
 */
namespace SyteZa
{
    using a;
    using System;
    using System.Windows.Forms;

    public class frmAbout : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblVersion;

        public frmAbout(Version Version)
        {
            // InitializeComponent must run first because it creates lblVersion.
            this.InitializeComponent();
            this.lblVersion.Text = Version.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.lblVersion = new Label();
            this.SuspendLayout();
            resources.ApplyResources(this.lblVersion, bq.bai());
            this.lblVersion.Name = bq.bai();
            resources.ApplyResources(this, bq.baj());
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblVersion);
            this.Name = bq.bak();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
