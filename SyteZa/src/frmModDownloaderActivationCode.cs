/*
 * Shows a dialog that holds a package name and two activation codes given by the caller, and lets
 * the user copy either code to the clipboard. Both copy buttons go through CopyToClipboard, which
 * replaces the clipboard contents and then confirms with a message naming the package. Clipboard
 * errors are logged, not shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyteZa.Properties;

namespace SyteZa
{
	public class frmModDownloaderActivationCode : System.Windows.Forms.Form
	{
		private string packageName;
		private string activationCode;
		private string truckersMPActivationCode;
		private IContainer components;
		private System.Windows.Forms.TableLayoutPanel tblLayout;
		private System.Windows.Forms.Label lblInformation;
		private System.Windows.Forms.Button btnCopyUserOrg;
		private System.Windows.Forms.Button btnCopyUserOrgPass;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// The values are only stored here and are read later, when a button is clicked.
		/// </summary>
		public frmModDownloaderActivationCode(string packageName, string activationCode, string truckersMPActivationCode)
		{
			InitializeComponent();
			this.packageName = packageName;
			this.activationCode = activationCode;
			this.truckersMPActivationCode = truckersMPActivationCode;
		}

		private void OnBtnCopyUserOrgClick(object sender, EventArgs e) => CopyToClipboard(activationCode);

		private void OnBtnCopyUserOrgPassClick(object sender, EventArgs e) => CopyToClipboard(truckersMPActivationCode);

		private void OnBtnCloseClick(object sender, EventArgs e) => Close();

		/// <summary>
		/// Clipboard.SetText throws on a null or empty string, so an empty code lands in the catch
		/// block and no confirmation appears. The message reads: the copied text, the package name
		/// in «», a blank line, then the reminder.
		/// </summary>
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmModDownloaderActivationCode));
			tblLayout = new TableLayoutPanel();
			lblInformation = new Label();
			btnCopyUserOrg = new Button();
			btnCopyUserOrgPass = new Button();
			btnClose = new Button();
			tblLayout.SuspendLayout();
			SuspendLayout();
			// 
			// tblLayout
			// 
			resources.ApplyResources(tblLayout, "tblLayout");
			tblLayout.Controls.Add(lblInformation, 0, 0);
			tblLayout.Controls.Add(btnCopyUserOrg, 0, 1);
			tblLayout.Controls.Add(btnCopyUserOrgPass, 1, 1);
			tblLayout.Controls.Add(btnClose, 0, 2);
			tblLayout.Name = "tblLayout";
			// 
			// lblInformation
			// 
			resources.ApplyResources(lblInformation, "lblInformation");
			tblLayout.SetColumnSpan(lblInformation, 2);
			lblInformation.Name = "lblInformation";
			// 
			// btnCopyUserOrg
			// 
			resources.ApplyResources(btnCopyUserOrg, "btnCopyUserOrg");
			btnCopyUserOrg.Name = "btnCopyUserOrg";
			btnCopyUserOrg.UseVisualStyleBackColor = true;
			btnCopyUserOrg.Click += new EventHandler(OnBtnCopyUserOrgClick);
			// 
			// btnCopyUserOrgPass
			// 
			resources.ApplyResources(btnCopyUserOrgPass, "btnCopyUserOrgPass");
			btnCopyUserOrgPass.Name = "btnCopyUserOrgPass";
			btnCopyUserOrgPass.UseVisualStyleBackColor = true;
			btnCopyUserOrgPass.Click += new EventHandler(OnBtnCopyUserOrgPassClick);
			// 
			// btnClose
			// 
			resources.ApplyResources(btnClose, "btnClose");
			tblLayout.SetColumnSpan(btnClose, 2);
			btnClose.Name = "btnClose";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new EventHandler(OnBtnCloseClick);
			// 
			// frmModDownloaderActivationCode
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(tblLayout);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmModDownloaderActivationCode";
			tblLayout.ResumeLayout(false);
			tblLayout.PerformLayout();
			ResumeLayout(false);
		}
	}
}
