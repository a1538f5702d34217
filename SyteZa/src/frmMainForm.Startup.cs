using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ContentSync;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>
    /// Members of the start-up, checks, updater and account half of the main window that no
    /// other file declares.
    /// </summary>
    public partial class frmMainForm
    {
        // Image and control lists made by the static constructor in frmMainForm.StartupActions.cs.
        private static Dictionary<string, Image> fx, fy, fz, ga, gb, gc, gd, gf, gg, gh, gi;
        private static Dictionary<byte, Image> ge;
        private static Panel[] gj, gk;
        private static Dictionary<string, CheckBox> gl;
        private static Dictionary<string, PictureBox> gm;

        /// <summary>The user's state, shared by every part of the main window.</summary>
        internal static UserConfigurationData userData;

        /// <summary>Overlay panel, its message, its worker; splash form.</summary>
        private Panel processOverlayPanel;
        private string processOverlayMessage;
        private BackgroundWorker processOverlayWorker;
        private frmSplashScreen splashScreen;

        /// <summary>Set when the membership check of Load has ended, whatever its result.</summary>
        private readonly TaskCompletionSource<bool> membershipChecked = new TaskCompletionSource<bool>();

        /// <summary>The user's state under the name frmMainForm.AccountChecks.cs uses.</summary>
        private static UserConfigurationData UserData => userData;

        /// <summary>The user's identity and service replies under the name frmMainForm.VTLogCheckAndDecrypt.cs uses.</summary>
        private UserInformationJson UserInformation => userData.UserInformation;

        // The decrypt button under the name the start-up files use.
        private Button btnDecryptSaveFile => this.btnDecryptSave;

        /// <summary>Once the membership check of Load has ended, runs the rest of the start-up.</summary>
        private async void frmMainForm_Shown(object sender, EventArgs e)
        {
            await this.membershipChecked.Task;

            // A failed check may have closed the window already.
            if (this.IsDisposed == false)
            {
                this.InitialiceFormLoad();
            }
        }

        /// <summary>Menu: look for updates now.</summary>
        private void CheckForUpdates()
        {
            Progress<int> progress = new Progress<int>(this.ReportBackupProgress);
            Task.Run(() => this.ViewCheckForApplicationUpdate(progress, true)).ContinueWith(this.UpdateCheckFailed, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>Runs a dialog on the form's thread (the update check runs on a worker).</summary>
        private T OnFormThread<T>(Func<T> dialog) => this.InvokeRequired ? (T)this.Invoke(dialog) : dialog();

        /// <summary>Menu: the settings dialog.</summary>
        private void ShowSettings()
        {
            this.SettingsTabItemClick();
        }

        /// <summary>The tools that need a check start locked until the checks unlock them.</summary>
        private void LoadInitialControlsActions()
        {
            this.fixEditedModelButton.Enabled = false;
            this.addTruckSpritesButton.Enabled = false;
            this.lblApplicationSteamIdentifiedIcon.Enabled = false;
        }

        /// <summary>
        /// Shows the signed-in user (Steam name and avatar) and runs the donation check.
        /// </summary>
        private async void ViewLoadPanelUserInformation()
        {
            try
            {
                if (userData.UserInformation == null)
                {
                    userData.UserInformation = new UserInformationJson();
                }

                userData.UserInformation.SteamId = Settings.Default.SteamId;
                userData.UserInformation.SteamApiPlayer = null;
                this.picUserAvatar.Image = null;

                if (string.IsNullOrEmpty(userData.UserInformation.SteamId) == true)
                {
                    this.lblUserName.Text = StartupTexts.UserNotSignedIn;
                    this.LoadInitialControlsActions();
                    return;
                }

                this.lblUserName.Text = userData.UserInformation.SteamId;
                userData.UserInformation.SteamApiPlayer = await PlayerLookup.FindPlayerAsync(userData.UserInformation.SteamId);

                if (userData.UserInformation.SteamApiPlayer != null)
                {
                    this.lblUserName.Text = userData.UserInformation.SteamApiPlayer.PersonaName + " (" + userData.UserInformation.SteamId + ")";
                    this.lblApplicationSteamIdentifiedIcon.Enabled = true;
                    if (string.IsNullOrEmpty(userData.UserInformation.SteamApiPlayer.AvatarFull) == false)
                    {
                        this.picUserAvatar.LoadAsync(userData.UserInformation.SteamApiPlayer.AvatarFull);
                    }
                }

                await this.UserIsTransportsDonor();
            }
            catch (Exception ex)
            {
                AppLog.Write("ERROR", ex.Message);
            }
        }

        /// <summary>For VTLog members: the TruckersMP company and ban check.</summary>
        private async void ry()
        {
            try
            {
                await this.UserHasTruckersMpAccount();
            }
            catch (Exception ex)
            {
                AppLog.Write("ERROR", ex.Message);
            }
        }

        /// <summary>The VTLog client's folder exists under the user's application data.</summary>
        private Task<bool> VTLogIsInstalled()
        {
            string clientFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ConstantValues.VTLogInstallationRelativePath);
            return Task.FromResult(Directory.Exists(Path.GetDirectoryName(clientFile)));
        }

        /// <summary>Second check of a VTLog member: the user is in the company's member list.</summary>
        private async Task<bool> VTLogApiClientIsValidVtLogUser()
        {
            List<GroupMember> members = await GroupMemberScraper.FetchMembersAsync();
            return members != null && members.Any(m => m.Steam_id == this.UserInformation.SteamId);
        }

        /// <summary>Locks the control and shows the loading overlay over the start-up tools.</summary>
        private void loadingAnimation(string message, Control control)
        {
            control.Enabled = false;
            this.CreateProcessOverlay(message, this.tlpStartupTools);
        }

        /// <summary>Removes the loading overlay and unlocks the control.</summary>
        private void loadingAnimation(Control control)
        {
            this.CloseLoadingPanel(this.tlpStartupTools);
            control.Enabled = true;
        }
    }
}
