using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Models;

namespace SyteZa
{
    public partial class frmMainForm
    {
        /// <summary>
        /// The main window's user data, as the settings dialog names it
        /// (<c>frmMainForm.instance.UserConfiguration</c>).
        /// </summary>
        internal static UserConfigurationData instance => userData;

        /// <summary>Puts the developer tools and the profile tools in the Tools menu, after Settings.</summary>
        protected override void OnLoad(EventArgs e)
        {
            tsmiTools.DropDownItems.Insert(1, new ToolStripMenuItem(Properties.frmDeveloperToolsMessages.MenuItem, null, (s, a) => DeveloperToolsClick()) { Name = "tsmiDeveloperTools" });
            AddToolLaunchers();
            base.OnLoad(e);
        }

        /// <summary>Opens the developer tools for the selected game and profile.</summary>
        private void DeveloperToolsClick()
        {
            try
            {
                using (frmDeveloperTools developerTools = DeveloperTools())
                {
                    developerTools?.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormMainMethods.ShowMessageBoxAndLogError(ex.Message);
            }
        }

        /// <summary>
        /// The developer tools for the selected game and profile, null (after a warning) without them. Works out
        /// the game's install (the custom path, chosen on first use while custom paths are allowed, else Steam's,
        /// under the Steam client's registered folder) and its version, that of the game's executable there.
        /// </summary>
        private frmDeveloperTools DeveloperTools()
        {
            if (string.IsNullOrEmpty(userData.UserGameSelected.GameCode) || string.IsNullOrEmpty(userData.UserGameProfilesData.ProfileSelectedPath))
            {
                MessageBox.Show(Properties.frmDeveloperToolsMessages.GameRequired, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            bool isAts = userData.UserGameSelected.GameName == Properties.frmConfigurationMessages.AmericanTruckSimulator;
            userData.UserConfiguration.SteamClientInstallPath = new ApplicationConfigModel().GetSteamClientInstallPath();
            string custom = isAts ? Properties.Settings.Default.ATSCustomPath : Properties.Settings.Default.ETS2CustomPath;
            if (Properties.Settings.Default.IsGameCustomPathEnabled && string.IsNullOrEmpty(custom))
            {
                // The custom path is asked for once and kept in the game's setting.
                custom = SelectGameCustomPath(userData.UserGameSelected.GameName) ?? string.Empty;
                if (isAts)
                {
                    Properties.Settings.Default.ATSCustomPath = custom;
                }
                else
                {
                    Properties.Settings.Default.ETS2CustomPath = custom;
                }
                Properties.Settings.Default.Save();
            }
            userData.UserGameSelected.GameInstallPath = Properties.Settings.Default.IsGameCustomPathEnabled && !string.IsNullOrEmpty(custom)
                ? custom
                : Path.Combine(userData.UserConfiguration.SteamClientInstallPath, "steamapps", "common", userData.UserGameSelected.GameName);
            string executable = Path.Combine(userData.UserGameSelected.GameInstallPath, isAts ? a.bq.bsg() : a.bq.bsh());
            userData.UserConfiguration.SteamInstalledGameVersion = File.Exists(executable) ? FileVersionInfo.GetVersionInfo(executable).FileVersion ?? string.Empty : string.Empty;
            return new frmDeveloperTools(userData.UserConfiguration, userData.UserGameSelected, userData.UserGameProfilesData);
        }
    }
}
