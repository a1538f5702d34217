/*
 * Shows a dialog for a standalone map package: one button copies its activation code, and the
 * other downloads the package and unpacks it into the game's home folder. DownloadStandaloneMap
 * asks for confirmation, picks the home folder and sets destinationPath. StartCleanProfileDownload
 * then starts an HttpDownloader into the temp folder and wires three events to it.
 * OnFileInfoReceived renames the target file to the server's name plus ".zip". On completion,
 * ExtractAndCleanupDownload unpacks it into destinationPath and deletes the zip. destinationPath
 * and standaloneMapDownloader are shared state and must be set before Start, because the event
 * handlers read them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AltoHttp;
using IOExtensions;
using SyteZa.Properties;
using Utils;

namespace SyteZa
{
	public class frmModDownloaderStandaloneMap : System.Windows.Forms.Form
	{
		private string packageName;
		/// <summary>
		/// Set by DownloadStandaloneMap just before the download starts, and read only when the
		/// download completes.
		/// </summary>
		private string destinationPath = string.Empty;
		private string gameName = string.Empty;
		private string activationCode;
		private string fileURL;

		/// <summary>
		/// The user's temp folder, where the downloader first writes the file.
		/// </summary>
		private readonly string tempFolder = Path.GetTempPath();

		/// <summary>
		/// StartCleanProfileDownload creates a new instance for each download, and every event
		/// handler reads its FullFileName.
		/// </summary>
		private HttpDownloader standaloneMapDownloader;

		private IContainer components;
		private System.Windows.Forms.TableLayoutPanel tblLayout;
		private System.Windows.Forms.Label lblInformation;
		private System.Windows.Forms.Button btnCopyUserOrg;
		private System.Windows.Forms.Button btnDownloadMapPackage;
		private System.Windows.Forms.Button btnClose;

		public frmModDownloaderStandaloneMap(string gameName, string packageName, string activationCode, string downloadUrl)
		{
			InitializeComponent();
			this.gameName = gameName;
			this.packageName = packageName;
			this.activationCode = activationCode;
			fileURL = downloadUrl;
		}

		private void OnBtnCopyUserOrgClick(object sender, EventArgs e) => CopyToClipboard(activationCode);

		private void OnBtnDownloadMapPackageClick(object sender, EventArgs e) => DownloadStandaloneMap();

		private void OnBtnCloseClick(object sender, EventArgs e) => Close();

		private void CopyToClipboard(string text)
		{
			try
			{
				Clipboard.Clear();
				Clipboard.SetText(text);

				_ = MessageBox.Show(
					Properties.frmModDownloader.ActivationCodeCopied + "«" + packageName + "»" + Environment.NewLine + Environment.NewLine + Properties.frmModDownloader.ActivationCodeReminder,
					SharedMessages.TitleInformation,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				Logger.UnhandledExceptionHandler("Error copying activation code to clipboard, exception: " + ex.Message);
			}
		}

		private void DownloadStandaloneMap()
		{
			try
			{
				DialogResult answer = MessageBox.Show(frmModDownloaderStandaloneMapMessages.DownloadCleanProfile, SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

				if (answer == DialogResult.Yes)
				{
					string gameFolder = string.Empty;

					// Any game name other than the ETS2 name takes the ATS branch.
					if (gameName.Equals(GameRelated.Game.ETS2.GenGameName()))
					{
						if (!Settings.Default.IsETS2HomeDirEnabled)
						{
							// Personal is the user's Documents folder, used when no custom home
							// directory is enabled in the settings.
							gameFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
						}
						else
						{
							gameFolder = Settings.Default.ETS2HomeDir;
						}
					}
					else
					{
						if (!Settings.Default.IsATSHomeDirEnabled)
						{
							gameFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
						}
						else
						{
							gameFolder = Settings.Default.ATSHomeDir;
						}
					}

					// The game name and BaseFolder are joined with no separator between them, and
					// Path.Combine adds one only after gameFolder.
					destinationPath = Path.Combine(gameFolder, gameName + GameRelatedMap.Map.BaseFolder);

					StartCleanProfileDownload();
				}
			}
			catch (Exception ex)
			{
				// This covers only the steps up to Start; failures during the transfer arrive
				// through the ErrorOccured event.
				Logger.UnhandledExceptionHandler("Standalone map - Error processing confirmation for standalone map download: " + ex.Message);
			}
		}

		private void StartCleanProfileDownload()
		{
			standaloneMapDownloader = new HttpDownloader(fileURL, tempFolder);

			standaloneMapDownloader.DownloadInfoReceived += OnFileInfoReceived;
			standaloneMapDownloader.DownloadCompleted += DownloadCompletion;
			standaloneMapDownloader.ErrorOccured += DownloadError;

			standaloneMapDownloader.Start();
		}

		private void OnFileInfoReceived(object sender, EventArgs e)
		{
			// Returns the file path minus the file name
			string folderPath = Path.GetDirectoryName(standaloneMapDownloader.FullFileName);
			// For example, a server name "map_pkg" gives "map_pkg.zip" in the downloader's
			// original folder, so the completion step reads this new path.
			string fileName = standaloneMapDownloader.Info.ServerFileName + ".zip";

			// Returns full file path
			string filePath = Path.Combine(folderPath, fileName);
			standaloneMapDownloader.FullFileName = filePath;
		}

		private void DownloadError(object sender, ErrorEventArgs e)
		{
			// The transfer is paused, not cancelled, and the raw exception text is shown in a
			// plain message box.
			standaloneMapDownloader.Pause();
			_ = MessageBox.Show(e.GetException().Message ?? "Unknown download error");
		}

		private void DownloadCompletion(object sender, EventArgs e) => ExtractAndCleanupDownload();

		/// <summary>
		/// Extraction must come before the delete, because both use the same file path; neither
		/// step has its own error handling.
		/// </summary>
		private void ExtractAndCleanupDownload()
		{
			ZipFile.ExtractZip(standaloneMapDownloader.FullFileName, destinationPath);
			File.Delete(standaloneMapDownloader.FullFileName);
			_ = MessageBox.Show(frmModDownloaderStandaloneMapMessages.DownloadComplete, SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmModDownloaderStandaloneMap));
			this.tblLayout = new TableLayoutPanel();
			this.lblInformation = new Label();
			this.btnCopyUserOrg = new Button();
			this.btnDownloadMapPackage = new Button();
			this.btnClose = new Button();
			this.tblLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblLayout
			// 
			resources.ApplyResources(this.tblLayout, "tblLayout");
			this.tblLayout.Controls.Add(this.lblInformation, 0, 0);
			this.tblLayout.Controls.Add(this.btnCopyUserOrg, 0, 1);
			this.tblLayout.Controls.Add(this.btnDownloadMapPackage, 1, 1);
			this.tblLayout.Controls.Add(this.btnClose, 0, 2);
			this.tblLayout.Name = "tblLayout";
			// 
			// lblInformation
			// 
			resources.ApplyResources(this.lblInformation, "lblInformation");
			this.tblLayout.SetColumnSpan(this.lblInformation, 2);
			this.lblInformation.Name = "lblInformation";
			// 
			// btnCopyUserOrg
			// 
			resources.ApplyResources(this.btnCopyUserOrg, "btnCopyUserOrg");
			this.btnCopyUserOrg.Name = "btnCopyUserOrg";
			this.btnCopyUserOrg.UseVisualStyleBackColor = true;
			this.btnCopyUserOrg.Click += new EventHandler(OnBtnCopyUserOrgClick);
			// 
			// btnDownloadMapPackage
			// 
			resources.ApplyResources(this.btnDownloadMapPackage, "btnDownloadMapPackage");
			this.btnDownloadMapPackage.Name = "btnDownloadMapPackage";
			this.btnDownloadMapPackage.UseVisualStyleBackColor = true;
			this.btnDownloadMapPackage.Click += new EventHandler(OnBtnDownloadMapPackageClick);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.tblLayout.SetColumnSpan(this.btnClose, 2);
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(OnBtnCloseClick);
			// 
			// frmModDownloaderStandaloneMap
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tblLayout);
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "frmModDownloaderStandaloneMap";
			this.tblLayout.ResumeLayout(false);
			this.tblLayout.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
