/*
 * Copies a game profile under a new name. The constructor keeps the game and profile, builds the
 * controls, and fills the labels and text box from them. The copy button runs CopyProfile, which
 * checks the new name and target folder, copies the files, rewrites the copy's profile name and
 * sets DialogResult to OK.
 */
using Game.ModManagement;
using Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyteZa
{
    public partial class frmProfileTools : Form
    {
        /// <summary>
        /// Read only in the constructor, for the title label.
        /// </summary>
        private readonly GameInstallation selectedGame;

        /// <summary>The profile to copy; ProfileSelectedPath is its folder.</summary>
        public Profile SelectedProfile { get; private set; }

        /// <summary>
        /// Neither argument may be null, because the constructor reads GameName and ProfileName
        /// from them.
        /// </summary>
        public frmProfileTools(GameInstallation selectedGame, Profile profile)
        {
            this.selectedGame = selectedGame;
            SelectedProfile = profile;
            // Must run before the labels and text box are set, because it creates them.
            InitializeComponent();
            this.lblTitleOptions.Text = selectedGame.GameName;
            LblNameProfile.Text = SelectedProfile.ProfileName;
            // The text box starts with the current profile name.
            TxtProfileName.Text = SelectedProfile.ProfileName;
        }

        private void BtnCopyProfile_Click(object sender, EventArgs e)
        {
            CopyProfile();
        }

        /// <summary>
        /// Copies the profile's folder beside it under the name typed in TxtProfileName. The copy's
        /// folder is named as the game names profiles (the name's UTF-8 bytes in hex) and its
        /// profile.sii gets the new profile_name. Closes with OK once the copy is written.
        /// </summary>
        private void CopyProfile()
        {
            string newName = TxtProfileName.Text.Trim();
            // The trailing separator is trimmed so GetDirectoryName returns the parent folder:
            // "profiles\abc\" would give "profiles\abc", while "profiles\abc" gives "profiles".
            string source = SelectedProfile.ProfileSelectedPath.TrimEnd(Path.DirectorySeparatorChar);
            string target = Path.Combine(Path.GetDirectoryName(source), SiiText.EncodeFolderName(newName));
            // Rejects an empty name, the unchanged name, a missing source or an existing target,
            // so the copy never writes into a folder that already exists.
            if (newName.Length == 0 || newName == SelectedProfile.ProfileName || !Directory.Exists(source) || Directory.Exists(target))
            {
                MessageBox.Show(Properties.frmProfileToolsMessages.ProfileNameInvalid, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only files are listed, so an empty subfolder is not recreated in the copy.
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Swaps the source prefix for the target and keeps the relative path. With source
                // "p\a" and file "p\a\save\x.sii", copy is the target followed by "\save\x.sii".
                string copy = target + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // Runs only after every file is copied, and is given the target folder, not the
            // source.
            frmMainForm.SetProfileName(target, newName);
            DialogResult = DialogResult.OK;
        }

        private void BtnExtractPatchSoundsCatalog_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel TblForm;
        private Label lblTitleOptions;
        private Label LblGameName;
        private Button BtnCopyProfile;
        private Label LblTitleFrom;
        private TextBox TxtProfileName;
        private Label LblNameProfile;

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProfileTools));
            TblForm = new System.Windows.Forms.TableLayoutPanel();
            lblTitleOptions = new System.Windows.Forms.Label();
            LblGameName = new System.Windows.Forms.Label();
            BtnCopyProfile = new System.Windows.Forms.Button();
            LblTitleFrom = new System.Windows.Forms.Label();
            TxtProfileName = new System.Windows.Forms.TextBox();
            LblNameProfile = new System.Windows.Forms.Label();
            TblForm.SuspendLayout();
            SuspendLayout();
            // 
            // TblForm
            // 
            resources.ApplyResources(TblForm, "TblForm");
            TblForm.Controls.Add(lblTitleOptions, 0, 0);
            TblForm.Controls.Add(LblGameName, 0, 1);
            TblForm.Controls.Add(BtnCopyProfile, 0, 3);
            TblForm.Controls.Add(LblTitleFrom, 0, 2);
            TblForm.Controls.Add(TxtProfileName, 1, 2);
            TblForm.Controls.Add(LblNameProfile, 1, 1);
            TblForm.Name = "TblForm";
            // 
            // lblTitleOptions
            // 
            resources.ApplyResources(lblTitleOptions, "lblTitleOptions");
            TblForm.SetColumnSpan(lblTitleOptions, 2);
            lblTitleOptions.Name = "lblTitleOptions";
            // 
            // LblGameName
            // 
            resources.ApplyResources(LblGameName, "LblGameName");
            LblGameName.Name = "LblGameName";
            // 
            // BtnCopyProfile
            // 
            resources.ApplyResources(BtnCopyProfile, "BtnCopyProfile");
            TblForm.SetColumnSpan(BtnCopyProfile, 2);
            BtnCopyProfile.Name = "BtnCopyProfile";
            BtnCopyProfile.UseVisualStyleBackColor = true;
            BtnCopyProfile.Click += new System.EventHandler(BtnCopyProfile_Click);
            // 
            // LblTitleFrom
            // 
            resources.ApplyResources(LblTitleFrom, "LblTitleFrom");
            LblTitleFrom.Name = "LblTitleFrom";
            // 
            // TxtProfileName
            // 
            resources.ApplyResources(TxtProfileName, "TxtProfileName");
            TxtProfileName.Name = "TxtProfileName";
            // 
            // LblNameProfile
            // 
            resources.ApplyResources(LblNameProfile, "LblNameProfile");
            LblNameProfile.Name = "LblNameProfile";
            // 
            // frmProfileTools
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(TblForm);
            Name = "frmProfileTools";
            TblForm.ResumeLayout(false);
            TblForm.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
