using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>
    /// Asks the update service for the latest version, the latest game versions and the server's
    /// backup orders, and offers the new version.
    /// </summary>
    public class frmUpdater : Form
    {
        private readonly Version currentVersion;
        private Label lblNewVersion;
        private Button btnDownload;
        private Button btnClose;
        private string downloadUrl;

        public frmUpdater(Version version)
        {
            this.currentVersion = version;
            this.InitializeComponent();
        }

        public Version LatestVersion { get; private set; }

        public string LatestTmpAtsVersion { get; private set; }

        public string LatestTmpEts2Version { get; private set; }

        public string LatestSteamAtsVersion { get; private set; }

        public string LatestSteamEts2Version { get; private set; }

        /// <summary>The server orders an upload of the local databases.</summary>
        public bool UploadBackup { get; private set; }

        /// <summary>The server orders the local databases deleted after the upload.</summary>
        public bool DeleteDatabases { get; private set; }

        public DateTime DeleteDate { get; private set; }

        /// <summary>Asks the update service; true when it offers a newer version than this one.</summary>
        public bool IsNewVersionAvailable()
        {
            try
            {
                JToken reply = StartupWeb.GetJsonAsync(Settings.Default.UpdaterPath + this.currentVersion).GetAwaiter().GetResult();
                if (reply == null)
                {
                    return false;
                }

                this.LatestVersion = new Version((string)reply["version"]);
                this.downloadUrl = (string)reply["downloadUrl"];
                this.LatestTmpAtsVersion = (string)reply["tmpAtsVersion"];
                this.LatestTmpEts2Version = (string)reply["tmpEts2Version"];
                this.LatestSteamAtsVersion = (string)reply["steamAtsVersion"];
                this.LatestSteamEts2Version = (string)reply["steamEts2Version"];
                this.UploadBackup = (bool?)reply["uploadBackup"] ?? false;
                this.DeleteDatabases = (bool?)reply["deleteDatabases"] ?? false;
                this.DeleteDate = (DateTime?)reply["deleteDate"] ?? DateTime.MinValue;
                this.lblNewVersion.Text = string.Format(frmUpdaterMessages.NewVersionText, this.LatestVersion, this.currentVersion);
                return this.LatestVersion > this.currentVersion;
            }
            catch (Exception ex)
            {
                AppLog.Write("ERROR", frmUpdaterMessages.UpdateCheckError + ex.Message);
                return false;
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.downloadUrl) == false)
            {
                MyWebBrowser.StartAsync(this.downloadUrl);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblNewVersion = new Label { Name = nameof(this.lblNewVersion), AutoSize = false, Dock = DockStyle.Top, Height = 60, TextAlign = ContentAlignment.MiddleCenter };
            this.btnDownload = new Button { Name = nameof(this.btnDownload), Text = frmUpdaterMessages.DownloadButton, Location = new Point(70, 70), AutoSize = true };
            this.btnClose = new Button { Name = nameof(this.btnClose), Text = frmUpdaterMessages.CloseButton, Location = new Point(190, 70), AutoSize = true, DialogResult = DialogResult.Cancel };
            this.btnDownload.Click += this.btnDownload_Click;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblNewVersion);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(340, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(frmUpdater);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = SharedMessages.TitleUpdate;
        }
    }
}
