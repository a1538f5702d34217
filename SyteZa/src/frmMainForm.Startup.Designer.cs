using System;
using System.Drawing;
using System.Windows.Forms;
using SyteZa.Properties;

namespace SyteZa
{
    partial class frmMainForm
    {
        private TableLayoutPanel tlpUserStrip;
        private TableLayoutPanel tlpStartupTools;
        private PictureBox picUserAvatar;
        private Label lblUserName;
        private ToolStrip tsUserTools;
        private ToolStripLabel lblApplicationSteamIdentifiedIcon;
        private ToolStripButton tsbAccount, tsbLogOut, tsbModDownloader, tsbRoutesData, tsbOpenGameFolder, tsbRefresh;
        private ToolStripButton addTruckSpritesButton, ExportModFolderButton;
        private Button fixEditedModelButton;

        /// <summary>
        /// Builds the user strip at the top of the save editor's page: avatar and name, the
        /// account and tool launchers and the tools the checks unlock.
        /// </summary>
        private void InitializeStartupComponent()
        {
            // The splash shows until the start-up ends (frmMainForm_Shown closes it).
            this.OpenSplashScreen();
            this.FormClosed += (s, e) =>
            {
                // Closed before the start-up ended: the splash goes too.
                if (this.splashScreen != null && this.splashScreen.IsDisposed == false)
                {
                    this.splashScreen.Close();
                }
            };

            this.tlpUserStrip = new TableLayoutPanel { Name = nameof(this.tlpUserStrip), Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, RowCount = 2 };
            this.picUserAvatar = new PictureBox { Name = nameof(this.picUserAvatar), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            this.lblUserName = new Label { Name = nameof(this.lblUserName), AutoSize = true, Anchor = AnchorStyles.Left, Font = new Font(this.Font, FontStyle.Bold), Text = StartupTexts.UserNotSignedIn };
            this.lblApplicationSteamIdentifiedIcon = new ToolStripLabel(StartupTexts.SteamIdentified) { Name = nameof(this.lblApplicationSteamIdentifiedIcon) };
            this.tsbAccount = StartupToolButton(nameof(this.tsbAccount), StartupTexts.Account, (s, e) => this.AccountSettings());
            this.tsbLogOut = StartupToolButton(nameof(this.tsbLogOut), StartupTexts.LogOut, (s, e) => this.UserAccountLogOut());
            this.tsbModDownloader = StartupToolButton(nameof(this.tsbModDownloader), StartupTexts.ModDownloader, (s, e) => this.DownloaderModsTabItemClick());
            this.tsbRoutesData = StartupToolButton(nameof(this.tsbRoutesData), StartupTexts.RoutesData, (s, e) => this.ProfilesDataManagerDevToolsClick());
            this.tsbOpenGameFolder = StartupToolButton(nameof(this.tsbOpenGameFolder), StartupTexts.OpenGameFolder, (s, e) => this.OpenGameExecutablePathDevToolsClick());
            this.tsbRefresh = StartupToolButton(nameof(this.tsbRefresh), StartupTexts.Refresh, (s, e) => this.RefreshFormClick());
            this.addTruckSpritesButton = StartupToolButton(nameof(this.addTruckSpritesButton), StartupTexts.AddTruckSprites, null);
            this.ExportModFolderButton = StartupToolButton(nameof(this.ExportModFolderButton), StartupTexts.ExportModFolder, null);
            this.tsUserTools = new ToolStrip { Name = nameof(this.tsUserTools), Dock = DockStyle.None, GripStyle = ToolStripGripStyle.Hidden, AutoSize = true };
            this.tsUserTools.Items.AddRange(new ToolStripItem[]
            {
                this.lblApplicationSteamIdentifiedIcon, this.tsbAccount, this.tsbLogOut, new ToolStripSeparator(), this.tsbModDownloader,
                this.tsbRoutesData, this.tsbOpenGameFolder, this.tsbRefresh, new ToolStripSeparator(), this.addTruckSpritesButton, this.ExportModFolderButton,
            });
            this.fixEditedModelButton = new Button { Name = nameof(this.fixEditedModelButton), Text = StartupTexts.FixEditedModel, AutoSize = true };

            this.tlpStartupTools = new TableLayoutPanel { Name = nameof(this.tlpStartupTools), AutoSize = true, ColumnCount = 2, RowCount = 1, Dock = DockStyle.Fill };
            this.tlpStartupTools.Controls.Add(this.tsUserTools, 0, 0);
            this.tlpStartupTools.Controls.Add(this.fixEditedModelButton, 1, 0);

            this.tlpUserStrip.Controls.Add(this.picUserAvatar, 0, 0);
            this.tlpUserStrip.Controls.Add(this.lblUserName, 1, 0);
            this.tlpUserStrip.Controls.Add(this.tlpStartupTools, 0, 1);
            this.tlpUserStrip.SetColumnSpan(this.tlpStartupTools, 2);

            // Below the page's menu, above the editor: the menu keeps the top edge.
            int menuIndex = this.tbpSaveEditor.Controls.GetChildIndex(this.mnsMainMenu);
            this.tbpSaveEditor.Controls.Add(this.tlpUserStrip);
            this.tbpSaveEditor.Controls.SetChildIndex(this.tlpUserStrip, menuIndex);

            if (string.IsNullOrEmpty(Settings.Default.SteamId))
            {
                // A new user is identified from the Steam client's signed-in user, and kept: the window's
                // first start upgrades the settings from the saved file next.
                Settings.Default.SteamId = new Models.ApplicationConfigModel().GetSteamActiveUserId();
                Settings.Default.Save();
            }
            userData.UserInformation = new UserInformationJson { SteamId = Settings.Default.SteamId };
            this.PreloadForm();
        }

        private static ToolStripButton StartupToolButton(string name, string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text) { Name = name, DisplayStyle = ToolStripItemDisplayStyle.Text };
            if (click != null)
            {
                button.Click += click;
            }

            return button;
        }
    }
}
