/*
 * Shows one user's linked accounts in a dialog: a Steam section, a log-service section, a
 * multiplayer section and a donation section, all read from the UserInformation given to the
 * constructor. The designer method builds nested tables of labels, picture boxes and buttons and
 * wires the Load and Click handlers. The Load handler then writes each label from CurrentGame,
 * showing NotSetText or a Yes/No message when a record is missing. Two buttons open web links
 * through MyWebBrowser.StartAsync, and the third closes the dialog.
 */
using Models;
using SyteZa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyteZa
{
    public partial class frmUserAccount : Form
    {
        /// <summary>
        /// Holds designer components; Dispose frees it with the form when it is non-null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Root table with three rows: the Steam box (which holds the other two account boxes), the
        /// donation box, and the close button.
        /// </summary>
        private TableLayoutPanel controlsTable;

        /// <summary>
        /// The log and multiplayer group boxes are laid out inside this box's table, in rows 1 and
        /// 2 under the inner Steam box, not directly in controlsTable.
        /// </summary>
        private GroupBox steamGroupBox;
        private TableLayoutPanel steamGroupBoxTable;
        private GroupBox steamInnerGroupBox;
        private TableLayoutPanel steamInnerGroupBoxTable;
        private Label steamPlayerTextLabel;
        private Label steamPlayerIDTextLabel;
        private Label steamPlayerNameLabel;
        private Label steamPlayerLongIDLabel;
        private PictureBox steamPlayerAvatarLabel;
        private GroupBox vtlogGroupBox;
        private TableLayoutPanel vtlogGroupBoxTable;
        private Label vLogUsernameLabel;
        private Label vtLogUserLabel;
        private Label vTLogVTCMemberLabel;
        private GroupBox truckersmpGroupBox;
        private TableLayoutPanel truckersmpGroupBoxTable;
        private Label truckersMpPlayerLabel;
        private Label truckersmpPlayerNameLabel;
        private Label truckersmpPlayerUIDLabel;
        private Label truckersmpPlayerUIDLabelText;
        private PictureBox truckersMpPlayerAvatarLabel;
        private Label truckersMpTMPVTCLabel;
        private GroupBox evneDorDataGroupBox;
        private TableLayoutPanel evneDorDataGroupBoxTable;
        private Label evneDorDataUserLabel;
        private Label evneDorDataDonationDateLabel;
        private Label evneDorDataDonationDateLabelText;
        private Label truckersMpTMPVTCLabelText;
        private Button donateButton;
        private Button closeButton;
        private Label evneDorDataDonationPlatformLabel;
        private Button loadVTLogAccountButton;
        private Label evneDorDataUserLabelText;
        private Label vtLogUserPermissionLabel;
        private Label evneDorUserPermissionLabel;

        /// <summary>
        /// CurrentGame is stored before the designer code runs. It is first read in the Load
        /// handler, which needs it to be non-null.
        /// </summary>
        public frmUserAccount(UserInformation currentGame)
        {
            CurrentGame = currentGame;
            InitializeComponent();
        }

        /// <summary>
        /// Fills every section from CurrentGame inside one try block. Any failure, such as an
        /// unreachable avatar, logs the error, shows a generic message and closes the dialog rather
        /// than leaving it half-filled.
        /// </summary>
        private void FrmUserAccount_Load(object sender, EventArgs e)
        {
            try
            {
                // The Steam values are read without a null check, so a missing Steam player ends
                // in the catch below and closes the window.
                steamPlayerNameLabel.Text = CurrentGame.SteamApiPlayer.PersonaName;
                steamPlayerLongIDLabel.Text = CurrentGame.SteamId.ToString();
                // PictureBox.Load fetches the image synchronously on the UI thread, so a slow
                // avatar host delays the window.
                steamPlayerAvatarLabel.Load(CurrentGame.SteamApiPlayer.AvatarFull);

                // A null log user skips the VTC membership lookup entirely, so IsVTLogVtcMember is
                // read only when a user exists.
                if (CurrentGame.VtLogUser != null)
                {
                    vtLogUserLabel.Text = CurrentGame.VtLogUser.Username;
                    // When no log user is linked, only the username label gets NotSetText. The
                    // permission label keeps its designer text.
                    vtLogUserPermissionLabel.Text = CurrentGame.IsVTLogVtcMember ? frmUserAccountInfoMessages.UserEnabledYes : frmUserAccountInfoMessages.UserEnabledNo;
                }
                else
                {
                    vtLogUserLabel.Text = GlobalConstants.NotSetText;
                }

                if (CurrentGame.TruckersMpResponse != null)
                {
                    truckersmpPlayerNameLabel.Text = CurrentGame.TruckersMpResponse.Name;
                    truckersmpPlayerUIDLabel.Text = CurrentGame.TruckersMpResponse.Id.ToString();
                    // A failed avatar download here also skips the donation section below, because
                    // both share the same try block.
                    truckersMpPlayerAvatarLabel.Load(CurrentGame.TruckersMpResponse.Avatar);
                    // Membership is shown only as the Yes/No message pair, never as a raw boolean.
                    truckersMpTMPVTCLabel.Text = CurrentGame.IsTmpVtcMember ? frmUserAccountInfoMessages.UserEnabledYes : frmUserAccountInfoMessages.UserEnabledNo;
                }
                else
                {
                    // With no multiplayer response the avatar is not loaded, so the picture box
                    // keeps whatever the designer resources gave it.
                    truckersmpPlayerNameLabel.Text = GlobalConstants.NotSetText;
                    truckersmpPlayerUIDLabel.Text = GlobalConstants.NotSetText;
                    truckersMpTMPVTCLabel.Text = GlobalConstants.NotSetText;
                }

                if (CurrentGame.EvneDorDonation != null)
                {
                    // Convert.ToDateTime parses with the current culture. A value it cannot read
                    // throws and closes the dialog.
                    evneDorDataDonationDateLabel.Text = Convert.ToDateTime(CurrentGame.EvneDorDonation.DonationDate).ToString(GlobalConstants.DateDisplayFormat);
                    evneDorDataDonationPlatformLabel.Text = CurrentGame.EvneDorDonation.DonationPlatform.ToString();
                    evneDorUserPermissionLabel.Text = CurrentGame.IsUserEnabled ? frmUserAccountInfoMessages.UserEnabledYes : frmUserAccountInfoMessages.UserEnabledNo;
                }
                else
                {
                    evneDorDataDonationDateLabel.Text = GlobalConstants.NotSetText;
                    evneDorDataDonationPlatformLabel.Text = GlobalConstants.NotSetText;
                    // The permission flag is shown in both branches because it is read from
                    // CurrentGame, not from the donation record.
                    evneDorUserPermissionLabel.Text = CurrentGame.IsUserEnabled ? frmUserAccountInfoMessages.UserEnabledYes : frmUserAccountInfoMessages.UserEnabledNo;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged after the PageLoadError prefix, so the
                // stack trace is lost.
                NewLogger.Error(GlobalConstants.PageLoadError + ex.Message);
                MessageBox.Show(
                    SharedMessages.MessageErrorWindow,
                    SharedMessages.TitleError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                // MessageBox.Show blocks until the user dismisses it, so the dialog closes only
                // after the error has been seen.
                Close();
            }
        }

        private void DonateButton_Click(object sender, EventArgs e)
        {
            // The handler neither awaits nor checks what StartAsync returns, so the click returns
            // at once.
            MyWebBrowser.StartAsync(GlobalConstants.SponsorshipLink);
        }
        private void LoadVTLogAccountButton_Click(object sender, EventArgs e)
        {
            // This button sits in the donation box (column 2, row 2), not in the log-service box,
            // yet opens the log link.
            MyWebBrowser.StartAsync(GlobalConstants.VTLogLink);
        }
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, suspends layout on each container, places children by (column,
        /// row) and applies localized resources before resuming layout. The Steam avatar spans two
        /// rows and the multiplayer avatar three, and the donate and log buttons each span two
        /// columns. The Load handler is attached here, so the form is filled only because of that
        /// line.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserAccount));
            this.controlsTable = new System.Windows.Forms.TableLayoutPanel();
            this.steamGroupBox = new System.Windows.Forms.GroupBox();
            this.steamGroupBoxTable = new System.Windows.Forms.TableLayoutPanel();
            this.steamInnerGroupBox = new System.Windows.Forms.GroupBox();
            this.steamInnerGroupBoxTable = new System.Windows.Forms.TableLayoutPanel();
            this.steamPlayerTextLabel = new System.Windows.Forms.Label();
            this.steamPlayerIDTextLabel = new System.Windows.Forms.Label();
            this.steamPlayerNameLabel = new System.Windows.Forms.Label();
            this.steamPlayerLongIDLabel = new System.Windows.Forms.Label();
            this.steamPlayerAvatarLabel = new System.Windows.Forms.PictureBox();
            this.vtlogGroupBox = new System.Windows.Forms.GroupBox();
            this.vtlogGroupBoxTable = new System.Windows.Forms.TableLayoutPanel();
            this.vLogUsernameLabel = new System.Windows.Forms.Label();
            this.vtLogUserLabel = new System.Windows.Forms.Label();
            this.vTLogVTCMemberLabel = new System.Windows.Forms.Label();
            this.vtLogUserPermissionLabel = new System.Windows.Forms.Label();
            this.truckersmpGroupBox = new System.Windows.Forms.GroupBox();
            this.truckersmpGroupBoxTable = new System.Windows.Forms.TableLayoutPanel();
            this.truckersMpPlayerLabel = new System.Windows.Forms.Label();
            this.truckersmpPlayerNameLabel = new System.Windows.Forms.Label();
            this.truckersmpPlayerUIDLabel = new System.Windows.Forms.Label();
            this.truckersmpPlayerUIDLabelText = new System.Windows.Forms.Label();
            this.truckersMpPlayerAvatarLabel = new System.Windows.Forms.PictureBox();
            this.truckersMpTMPVTCLabelText = new System.Windows.Forms.Label();
            this.truckersMpTMPVTCLabel = new System.Windows.Forms.Label();
            this.evneDorDataGroupBox = new System.Windows.Forms.GroupBox();
            this.evneDorDataGroupBoxTable = new System.Windows.Forms.TableLayoutPanel();
            this.evneDorDataUserLabel = new System.Windows.Forms.Label();
            this.evneDorDataDonationDateLabel = new System.Windows.Forms.Label();
            this.evneDorDataDonationDateLabelText = new System.Windows.Forms.Label();
            this.evneDorDataDonationPlatformLabel = new System.Windows.Forms.Label();
            this.donateButton = new System.Windows.Forms.Button();
            this.evneDorDataUserLabelText = new System.Windows.Forms.Label();
            this.evneDorUserPermissionLabel = new System.Windows.Forms.Label();
            this.loadVTLogAccountButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.controlsTable.SuspendLayout();
            this.steamGroupBox.SuspendLayout();
            this.steamGroupBoxTable.SuspendLayout();
            this.steamInnerGroupBox.SuspendLayout();
            this.steamInnerGroupBoxTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.steamPlayerAvatarLabel)).BeginInit();
            this.vtlogGroupBox.SuspendLayout();
            this.vtlogGroupBoxTable.SuspendLayout();
            this.truckersmpGroupBox.SuspendLayout();
            this.truckersmpGroupBoxTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.truckersMpPlayerAvatarLabel)).BeginInit();
            this.evneDorDataGroupBox.SuspendLayout();
            this.evneDorDataGroupBoxTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlsTable
            // 
            resources.ApplyResources(this.controlsTable, "controlsTable");
            this.controlsTable.Controls.Add(this.steamGroupBox, 0, 0);
            this.controlsTable.Controls.Add(this.evneDorDataGroupBox, 0, 1);
            this.controlsTable.Controls.Add(this.closeButton, 0, 2);
            this.controlsTable.Name = "controlsTable";
            // 
            // steamGroupBox
            // 
            this.steamGroupBox.Controls.Add(this.steamGroupBoxTable);
            resources.ApplyResources(this.steamGroupBox, "steamGroupBox");
            this.steamGroupBox.Name = "steamGroupBox";
            this.steamGroupBox.TabStop = false;
            // 
            // steamGroupBoxTable
            // 
            resources.ApplyResources(this.steamGroupBoxTable, "steamGroupBoxTable");
            this.steamGroupBoxTable.Controls.Add(this.steamInnerGroupBox, 0, 0);
            this.steamGroupBoxTable.Controls.Add(this.vtlogGroupBox, 0, 1);
            this.steamGroupBoxTable.Controls.Add(this.truckersmpGroupBox, 0, 2);
            this.steamGroupBoxTable.Name = "steamGroupBoxTable";
            // 
            // steamInnerGroupBox
            // 
            this.steamInnerGroupBox.Controls.Add(this.steamInnerGroupBoxTable);
            resources.ApplyResources(this.steamInnerGroupBox, "steamInnerGroupBox");
            this.steamInnerGroupBox.Name = "steamInnerGroupBox";
            this.steamInnerGroupBox.TabStop = false;
            // 
            // steamInnerGroupBoxTable
            // 
            resources.ApplyResources(this.steamInnerGroupBoxTable, "steamInnerGroupBoxTable");
            this.steamInnerGroupBoxTable.Controls.Add(this.steamPlayerTextLabel, 1, 0);
            this.steamInnerGroupBoxTable.Controls.Add(this.steamPlayerNameLabel, 2, 0);
            this.steamInnerGroupBoxTable.Controls.Add(this.steamPlayerIDTextLabel, 1, 1);
            this.steamInnerGroupBoxTable.Controls.Add(this.steamPlayerLongIDLabel, 2, 1);
            this.steamInnerGroupBoxTable.Controls.Add(this.steamPlayerAvatarLabel, 0, 0);
            this.steamInnerGroupBoxTable.Name = "steamInnerGroupBoxTable";
            // 
            // steamPlayerTextLabel
            // 
            resources.ApplyResources(this.steamPlayerTextLabel, "steamPlayerTextLabel");
            this.steamPlayerTextLabel.Name = "steamPlayerTextLabel";
            // 
            // steamPlayerIDTextLabel
            // 
            resources.ApplyResources(this.steamPlayerIDTextLabel, "steamPlayerIDTextLabel");
            this.steamPlayerIDTextLabel.Name = "steamPlayerIDTextLabel";
            // 
            // steamPlayerNameLabel
            // 
            resources.ApplyResources(this.steamPlayerNameLabel, "steamPlayerNameLabel");
            this.steamPlayerNameLabel.Name = "steamPlayerNameLabel";
            // 
            // steamPlayerLongIDLabel
            // 
            resources.ApplyResources(this.steamPlayerLongIDLabel, "steamPlayerLongIDLabel");
            this.steamPlayerLongIDLabel.Name = "steamPlayerLongIDLabel";
            // 
            // steamPlayerAvatarLabel
            // 
            resources.ApplyResources(this.steamPlayerAvatarLabel, "steamPlayerAvatarLabel");
            this.steamPlayerAvatarLabel.Name = "steamPlayerAvatarLabel";
            this.steamInnerGroupBoxTable.SetRowSpan(this.steamPlayerAvatarLabel, 2);
            this.steamPlayerAvatarLabel.TabStop = false;
            // 
            // vtlogGroupBox
            // 
            this.vtlogGroupBox.Controls.Add(this.vtlogGroupBoxTable);
            resources.ApplyResources(this.vtlogGroupBox, "vtlogGroupBox");
            this.vtlogGroupBox.Name = "vtlogGroupBox";
            this.vtlogGroupBox.TabStop = false;
            // 
            // vtlogGroupBoxTable
            // 
            resources.ApplyResources(this.vtlogGroupBoxTable, "vtlogGroupBoxTable");
            this.vtlogGroupBoxTable.Controls.Add(this.vLogUsernameLabel, 0, 0);
            this.vtlogGroupBoxTable.Controls.Add(this.vtLogUserLabel, 1, 0);
            this.vtlogGroupBoxTable.Controls.Add(this.vTLogVTCMemberLabel, 2, 0);
            this.vtlogGroupBoxTable.Controls.Add(this.vtLogUserPermissionLabel, 3, 0);
            this.vtlogGroupBoxTable.Name = "vtlogGroupBoxTable";
            // 
            // vLogUsernameLabel
            // 
            resources.ApplyResources(this.vLogUsernameLabel, "vLogUsernameLabel");
            this.vLogUsernameLabel.Name = "vLogUsernameLabel";
            // 
            // vtLogUserLabel
            // 
            resources.ApplyResources(this.vtLogUserLabel, "vtLogUserLabel");
            this.vtLogUserLabel.Name = "vtLogUserLabel";
            // 
            // vTLogVTCMemberLabel
            // 
            resources.ApplyResources(this.vTLogVTCMemberLabel, "vTLogVTCMemberLabel");
            this.vTLogVTCMemberLabel.Name = "vTLogVTCMemberLabel";
            // 
            // truckersmpGroupBox
            // 
            this.truckersmpGroupBox.Controls.Add(this.truckersmpGroupBoxTable);
            resources.ApplyResources(this.truckersmpGroupBox, "truckersmpGroupBox");
            this.truckersmpGroupBox.Name = "truckersmpGroupBox";
            this.truckersmpGroupBox.TabStop = false;
            // 
            // truckersmpGroupBoxTable
            // 
            resources.ApplyResources(this.truckersmpGroupBoxTable, "truckersmpGroupBoxTable");
            this.truckersmpGroupBoxTable.Controls.Add(this.truckersMpPlayerLabel, 1, 0);
            this.truckersmpGroupBoxTable.Controls.Add(this.truckersmpPlayerNameLabel, 2, 0);
            this.truckersmpGroupBoxTable.Controls.Add(this.truckersmpPlayerUIDLabelText, 1, 1);
            this.truckersmpGroupBoxTable.Controls.Add(this.truckersmpPlayerUIDLabel, 2, 1);
            this.truckersmpGroupBoxTable.Controls.Add(this.truckersMpPlayerAvatarLabel, 0, 0);
            this.truckersmpGroupBoxTable.Controls.Add(this.truckersMpTMPVTCLabelText, 1, 2);
            this.truckersmpGroupBoxTable.Controls.Add(this.truckersMpTMPVTCLabel, 2, 2);
            this.truckersmpGroupBoxTable.Name = "truckersmpGroupBoxTable";
            // 
            // truckersMpPlayerLabel
            // 
            resources.ApplyResources(this.truckersMpPlayerLabel, "truckersMpPlayerLabel");
            this.truckersMpPlayerLabel.Name = "truckersMpPlayerLabel";
            // 
            // truckersmpPlayerNameLabel
            // 
            resources.ApplyResources(this.truckersmpPlayerNameLabel, "truckersmpPlayerNameLabel");
            this.truckersmpPlayerNameLabel.Name = "truckersmpPlayerNameLabel";
            // 
            // truckersmpPlayerUIDLabel
            // 
            resources.ApplyResources(this.truckersmpPlayerUIDLabel, "truckersmpPlayerUIDLabel");
            this.truckersmpPlayerUIDLabel.Name = "truckersmpPlayerUIDLabel";
            // 
            // truckersmpPlayerUIDLabelText
            // 
            resources.ApplyResources(this.truckersmpPlayerUIDLabelText, "truckersmpPlayerUIDLabelText");
            this.truckersmpPlayerUIDLabelText.Name = "truckersmpPlayerUIDLabelText";
            // 
            // truckersMpPlayerAvatarLabel
            // 
            resources.ApplyResources(this.truckersMpPlayerAvatarLabel, "truckersMpPlayerAvatarLabel");
            this.truckersMpPlayerAvatarLabel.Name = "truckersMpPlayerAvatarLabel";
            this.truckersmpGroupBoxTable.SetRowSpan(this.truckersMpPlayerAvatarLabel, 3);
            this.truckersMpPlayerAvatarLabel.TabStop = false;
            // 
            // truckersMpTMPVTCLabelText
            // 
            resources.ApplyResources(this.truckersMpTMPVTCLabelText, "truckersMpTMPVTCLabelText");
            this.truckersMpTMPVTCLabelText.Name = "truckersMpTMPVTCLabelText";
            // 
            // evneDorDataGroupBox
            // 
            this.evneDorDataGroupBox.Controls.Add(this.evneDorDataGroupBoxTable);
            resources.ApplyResources(this.evneDorDataGroupBox, "evneDorDataGroupBox");
            this.evneDorDataGroupBox.Name = "evneDorDataGroupBox";
            this.evneDorDataGroupBox.TabStop = false;
            // 
            // evneDorDataGroupBoxTable
            // 
            resources.ApplyResources(this.evneDorDataGroupBoxTable, "evneDorDataGroupBoxTable");
            this.evneDorDataGroupBoxTable.Controls.Add(this.evneDorDataUserLabel, 0, 0);
            this.evneDorDataGroupBoxTable.Controls.Add(this.evneDorDataDonationDateLabel, 1, 0);
            this.evneDorDataGroupBoxTable.Controls.Add(this.evneDorDataDonationDateLabelText, 2, 0);
            this.evneDorDataGroupBoxTable.Controls.Add(this.evneDorDataDonationPlatformLabel, 3, 0);
            this.evneDorDataGroupBoxTable.Controls.Add(this.donateButton, 0, 2);
            this.evneDorDataGroupBoxTable.Controls.Add(this.evneDorDataUserLabelText, 1, 1);
            this.evneDorDataGroupBoxTable.Controls.Add(this.loadVTLogAccountButton, 2, 2);
            this.evneDorDataGroupBoxTable.Controls.Add(this.evneDorUserPermissionLabel, 2, 1);
            this.evneDorDataGroupBoxTable.Name = "evneDorDataGroupBoxTable";
            // 
            // evneDorDataUserLabel
            // 
            resources.ApplyResources(this.evneDorDataUserLabel, "evneDorDataUserLabel");
            this.evneDorDataUserLabel.Name = "evneDorDataUserLabel";
            // 
            // evneDorDataDonationDateLabel
            // 
            resources.ApplyResources(this.evneDorDataDonationDateLabel, "evneDorDataDonationDateLabel");
            this.evneDorDataDonationDateLabel.Name = "evneDorDataDonationDateLabel";
            // 
            // evneDorDataDonationDateLabelText
            // 
            resources.ApplyResources(this.evneDorDataDonationDateLabelText, "evneDorDataDonationDateLabelText");
            this.evneDorDataDonationDateLabelText.Name = "evneDorDataDonationDateLabelText";
            // 
            // evneDorDataDonationPlatformLabel
            // 
            resources.ApplyResources(this.evneDorDataDonationPlatformLabel, "evneDorDataDonationPlatformLabel");
            this.evneDorDataDonationPlatformLabel.Name = "evneDorDataDonationPlatformLabel";
            // 
            // donateButton
            // 
            resources.ApplyResources(this.donateButton, "donateButton");
            this.evneDorDataGroupBoxTable.SetColumnSpan(this.donateButton, 2);
            this.donateButton.Name = "donateButton";
            this.donateButton.UseVisualStyleBackColor = true;
            this.donateButton.Click += new System.EventHandler(this.DonateButton_Click);
            // 
            // evneDorDataUserLabelText
            // 
            resources.ApplyResources(this.evneDorDataUserLabelText, "evneDorDataUserLabelText");
            this.evneDorDataUserLabelText.Name = "evneDorDataUserLabelText";
            // 
            // loadVTLogAccountButton
            // 
            resources.ApplyResources(this.loadVTLogAccountButton, "loadVTLogAccountButton");
            this.evneDorDataGroupBoxTable.SetColumnSpan(this.loadVTLogAccountButton, 2);
            this.loadVTLogAccountButton.Name = "loadVTLogAccountButton";
            this.loadVTLogAccountButton.UseVisualStyleBackColor = true;
            this.loadVTLogAccountButton.Click += new System.EventHandler(this.LoadVTLogAccountButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // vtLogUserPermissionLabel
            // 
            resources.ApplyResources(this.vtLogUserPermissionLabel, "vtLogUserPermissionLabel");
            this.vtLogUserPermissionLabel.Name = "vtLogUserPermissionLabel";
            // 
            // truckersMpTMPVTCLabel
            // 
            resources.ApplyResources(this.truckersMpTMPVTCLabel, "truckersMpTMPVTCLabel");
            this.truckersMpTMPVTCLabel.Name = "truckersMpTMPVTCLabel";
            // 
            // evneDorUserPermissionLabel
            // 
            resources.ApplyResources(this.evneDorUserPermissionLabel, "evneDorUserPermissionLabel");
            this.evneDorUserPermissionLabel.Name = "evneDorUserPermissionLabel";
            // 
            // frmUserAccount
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlsTable);
            this.Name = "frmUserAccount";
            this.Load += new System.EventHandler(this.FrmUserAccount_Load);
            this.controlsTable.ResumeLayout(false);
            this.controlsTable.PerformLayout();
            this.steamGroupBox.ResumeLayout(false);
            this.steamGroupBoxTable.ResumeLayout(false);
            this.steamInnerGroupBox.ResumeLayout(false);
            this.steamInnerGroupBoxTable.ResumeLayout(false);
            this.steamInnerGroupBoxTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.steamPlayerAvatarLabel)).EndInit();
            this.vtlogGroupBox.ResumeLayout(false);
            this.vtlogGroupBoxTable.ResumeLayout(false);
            this.vtlogGroupBoxTable.PerformLayout();
            this.truckersmpGroupBox.ResumeLayout(false);
            this.truckersmpGroupBoxTable.ResumeLayout(false);
            this.truckersmpGroupBoxTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.truckersMpPlayerAvatarLabel)).EndInit();
            this.evneDorDataGroupBox.ResumeLayout(false);
            this.evneDorDataGroupBoxTable.ResumeLayout(false);
            this.evneDorDataGroupBoxTable.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
