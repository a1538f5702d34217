/*
 * Shows one game profile's mods in a read-only grid bound through formBindingSource, and lets the
 * user remove mods, save, copy the list as encoded text, or start a download. formStateDirty
 * tracks unsaved removals: RemoveModFromList sets it, and CopyModListActive and the closing
 * handler check it. Before copying, the user is asked to save pending changes, and the copy is
 * abandoned if they decline. On close, the user can save, discard or cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BusinessLogic;
using SyteZa.Properties;
using Utils;

namespace SyteZa
{
	public partial class frmModManager : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set true by RemoveModFromList; it decides whether copy and close prompt about unsaved
		/// changes.
		/// </summary>
		private bool formStateDirty = false;

		private System.ComponentModel.IContainer components;

		#region Form controls
		private BindingSource formBindingSource;
		private System.Windows.Forms.TableLayoutPanel tblLayout;
		private System.Windows.Forms.GroupBox grpModManagerInfo;
		private System.Windows.Forms.DataGridView modManagerGrid;
		private System.Windows.Forms.GroupBox grpModList;
		private System.Windows.Forms.TableLayoutPanel tblModManagerDetail;
		private System.Windows.Forms.Label lblModManagerLabel;
		private System.Windows.Forms.Label lblModManager;
		private System.Windows.Forms.Label lblModProfileLabel;
		private System.Windows.Forms.Label lblModProfile;
		private System.Windows.Forms.Button btnCopyModList;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnSaveActive;
		private System.Windows.Forms.DataGridViewTextBoxColumn modID;
		private System.Windows.Forms.DataGridViewCheckBoxColumn asc;
		private System.Windows.Forms.DataGridViewTextBoxColumn modManName;
		private System.Windows.Forms.DataGridViewTextBoxColumn modDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn modPublisher;
		private System.Windows.Forms.DataGridViewTextBoxColumn modTag1;
		private System.Windows.Forms.DataGridViewTextBoxColumn modDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn modCode;
		private System.Windows.Forms.DataGridViewCheckBoxColumn modMaterials;
		private System.Windows.Forms.DataGridViewCheckBoxColumn modMap;
		private System.Windows.Forms.DataGridViewCheckBoxColumn requiredDLC;
		private System.Windows.Forms.DataGridViewTextBoxColumn incompatiblesMods;
		private System.Windows.Forms.DataGridViewTextBoxColumn mod_k_Files;
		private System.Windows.Forms.DataGridViewTextBoxColumn modGameVersion;
		private System.Windows.Forms.DataGridViewTextBoxColumn modRatingKey;
		private System.Windows.Forms.DataGridViewTextBoxColumn modRatingCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn modRating;
		private System.Windows.Forms.DataGridViewCheckBoxColumn modIsStandaloneMap;
		private System.Windows.Forms.DataGridViewTextBoxColumn imageName;
		private System.Windows.Forms.DataGridViewButtonColumn downActivationCode;
		#endregion

		/// <summary>
		/// game and modMgrProfile are assigned before InitializeComponent, and the Load handler
		/// reads them to fill the labels.
		/// </summary>
		public frmModManager(Models.SelectedGame game, Models.GameProfilesData modMgrProfile)
		{
			this.game = game;
			this.modMgrProfile = modMgrProfile;

			InitializeComponent();
		}

		/// <summary>
		/// Runs at Load, after the constructor, so game and modMgrProfile are already set.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			lblModManager.Text = game.GameName;
			lblModProfile.Text = modMgrProfile.ProfileName;

			ConfigGridColumns();
		}

		/// <summary>
		/// Passes on the closing arguments so the unsaved-changes prompt can cancel the close.
		/// </summary>
		private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) => ProfileAsHasBeenModified(e);

		private void OnBtnCopyModListClick(object sender, EventArgs e) => CopyModListActive();

		private void OnBtnDownloadClick(object sender, EventArgs e) => LaunchModDownload();

		/// <summary>
		/// Wired to CellContentClick. RowIndex &gt;= 0 skips the header row (-1), and only a click
		/// in the ActivationCode button column removes a mod.
		/// </summary>
		private void OnModManagerGridColumnHeaderCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && modManagerGrid.Columns[e.ColumnIndex].DataPropertyName == "ActivationCode")
			{
				RemoveModFromList(e.RowIndex);
			}
		}

		private void OnBtnSaveActiveClick(object sender, EventArgs e) => SaveModListActive();

		/// <summary>
		/// Method copies the encoded list of mods to the clipboard
		/// </summary>
		private void CopyModListActive()
		{
			try
			{
				// A null or empty list shows the ModListEmpty message and copies nothing.
				if (modList != null && modList.Count > 0)
				{
					if (formStateDirty)
					{
						DialogResult savePendingChanges = MessageBox.Show(frmModManagerMessages.PendingChanges, SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

						if (savePendingChanges == DialogResult.Yes)
						{
							SaveModListActive();
						}
						else
						{
							// Answering No abandons the copy, so the clipboard is left unchanged.
							return;
						}
					}

					// Example: game "ATS" with mod IdMod 12, ModCode "abc", ModName "Road" builds
					// "ModManager", "ATS", "12|abc|Road", each followed by Environment.NewLine,
					// before encoding.
					string modManagerCode = "ModManager" + Environment.NewLine;
					modManagerCode += game.GameName + Environment.NewLine;

					foreach (ModManagerCatalog.Mod m in modList)
					{
						modManagerCode += string.Format("{0}|{1}|{2}{3}", m.IdMod, m.ModCode, m.ModName, Environment.NewLine);
					}

					// The whole text is encoded in one pass by the EncodeToBase64 extension, and
					// only the encoded form goes to the clipboard.
					string mmEncoded = modManagerCode.EncodeToBase64();

					Clipboard.Clear();
					Clipboard.SetText(mmEncoded);

					MessageBox.Show(SyteZa.Properties.frmModManagerMessages.ModListCopied, SyteZa.Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(SyteZa.Properties.frmModManagerMessages.ModListEmpty, SyteZa.Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				// The error is both logged and shown to the user.
				Logger.UnhandledExceptionHandler("Error copying the mod list to the clipboard: " + ex.Message);
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Method to remove the mod selected by the user from the list
		/// </summary>
		/// <param name="selectedRow">Zero-based position of the user selection in the list</param>
		private void RemoveModFromList(int selectedRow)
		{
			try
			{
				// The grid row index is used directly as the list index; an index outside the list
				// throws and is caught below. ResetBindings(false) makes the grid re-read the
				// list; false means only values changed, not the schema.
				modList.RemoveAt(selectedRow);
				formBindingSource.ResetBindings(false);

				// Marks the form dirty and enables saving, so both copy and close will prompt.
				formStateDirty = true;
				btnSaveActive.Enabled = true;
			}
			catch (Exception ex)
			{
				Logger.UnhandledExceptionHandler("Error removing mod from list: " + ex.Message);
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Yes saves and lets the form close, No closes without saving, and Cancel stops the close
		/// and brings the form back to the front.
		/// </summary>
		private void ProfileAsHasBeenModified(System.Windows.Forms.FormClosingEventArgs eventArgs)
		{
			// Check if changes are saved
			if (formStateDirty)
			{
				DialogResult saveChanges = MessageBox.Show(frmDeveloperToolsMessages.ChangesNotSaved, SharedMessages.TitleWarning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

				if (saveChanges == DialogResult.Yes)
				{
					SaveModListActive();
				}
				else if (saveChanges == DialogResult.Cancel)
				{
					eventArgs.Cancel = true;
					Activate();
				}
			}
		}

		/// <summary>
		/// Cleanup any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container only when called from Dispose(), not
			// from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmModManager));
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			this.tblLayout = new TableLayoutPanel();
			this.grpModManagerInfo = new GroupBox();
			this.tblModManagerDetail = new TableLayoutPanel();
			this.lblModManagerLabel = new Label();
			this.lblModManager = new Label();
			this.lblModProfileLabel = new Label();
			this.lblModProfile = new Label();
			this.grpModList = new GroupBox();
			this.modManagerGrid = new DataGridView();
			this.btnCopyModList = new Button();
			this.btnDownload = new Button();
			this.lblDownloaded = new NovaLabel();
			this.lblStatus = new Label();
			this.btnSaveActive = new Button();
			this.modID = new DataGridViewTextBoxColumn();
			this.asc = new DataGridViewCheckBoxColumn();
			this.modManName = new DataGridViewTextBoxColumn();
			this.modDescription = new DataGridViewTextBoxColumn();
			this.modPublisher = new DataGridViewTextBoxColumn();
			this.modTag1 = new DataGridViewTextBoxColumn();
			this.modDate = new DataGridViewTextBoxColumn();
			this.modCode = new DataGridViewTextBoxColumn();
			this.modMaterials = new DataGridViewCheckBoxColumn();
			this.modMap = new DataGridViewCheckBoxColumn();
			this.requiredDLC = new DataGridViewCheckBoxColumn();
			this.incompatiblesMods = new DataGridViewTextBoxColumn();
			this.mod_k_Files = new DataGridViewTextBoxColumn();
			this.modGameVersion = new DataGridViewTextBoxColumn();
			this.modRatingKey = new DataGridViewTextBoxColumn();
			this.modRatingCode = new DataGridViewTextBoxColumn();
			this.modRating = new DataGridViewTextBoxColumn();
			this.modIsStandaloneMap = new DataGridViewCheckBoxColumn();
			this.imageName = new DataGridViewTextBoxColumn();
			this.downActivationCode = new DataGridViewButtonColumn();
			this.tblLayout.SuspendLayout();
			this.grpModManagerInfo.SuspendLayout();
			this.tblModManagerDetail.SuspendLayout();
			this.grpModList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.modManagerGrid).BeginInit();
			this.SuspendLayout();
			// 
			// tblLayout
			// 
			resources.ApplyResources(this.tblLayout, "tblLayout");
			this.tblLayout.Controls.Add(this.grpModManagerInfo, 0, 0);
			this.tblLayout.Controls.Add(this.grpModList, 0, 1);
			this.tblLayout.Controls.Add(this.btnCopyModList, 0, 2);
			this.tblLayout.Controls.Add(this.btnDownload, 1, 2);
			this.tblLayout.Controls.Add(this.lblDownloaded, 3, 2);
			this.tblLayout.Controls.Add(this.lblStatus, 4, 2);
			this.tblLayout.Controls.Add(this.btnSaveActive, 2, 2);
			this.tblLayout.Name = "tblLayout";
			// 
			// grpModManagerInfo
			// 
			this.tblLayout.SetColumnSpan(this.grpModManagerInfo, 5);
			this.grpModManagerInfo.Controls.Add(this.tblModManagerDetail);
			resources.ApplyResources(this.grpModManagerInfo, "grpModManagerInfo");
			this.grpModManagerInfo.Name = "grpModManagerInfo";
			this.grpModManagerInfo.TabStop = false;
			// 
			// tblModManagerDetail
			// 
			resources.ApplyResources(this.tblModManagerDetail, "tblModManagerDetail");
			this.tblModManagerDetail.Controls.Add(this.lblModManagerLabel, 0, 0);
			this.tblModManagerDetail.Controls.Add(this.lblModManager, 1, 0);
			this.tblModManagerDetail.Controls.Add(this.lblModProfileLabel, 0, 1);
			this.tblModManagerDetail.Controls.Add(this.lblModProfile, 1, 1);
			this.tblModManagerDetail.Name = "tblModManagerDetail";
			// 
			// lblModManagerLabel
			// 
			resources.ApplyResources(this.lblModManagerLabel, "lblModManagerLabel");
			this.lblModManagerLabel.Name = "lblModManagerLabel";
			// 
			// lblModManager
			// 
			resources.ApplyResources(this.lblModManager, "lblModManager");
			this.lblModManager.Name = "lblModManager";
			// 
			// lblModProfileLabel
			// 
			resources.ApplyResources(this.lblModProfileLabel, "lblModProfileLabel");
			this.lblModProfileLabel.Name = "lblModProfileLabel";
			// 
			// lblModProfile
			// 
			resources.ApplyResources(this.lblModProfile, "lblModProfile");
			this.lblModProfile.Name = "lblModProfile";
			// 
			// grpModList
			// 
			this.tblLayout.SetColumnSpan(this.grpModList, 5);
			this.grpModList.Controls.Add(this.modManagerGrid);
			resources.ApplyResources(this.grpModList, "grpModList");
			this.grpModList.Name = "grpModList";
			this.grpModList.TabStop = false;
			// 
			// modManagerGrid
			// 
			this.modManagerGrid.AllowUserToAddRows = false;
			this.modManagerGrid.AllowUserToDeleteRows = false;
			this.modManagerGrid.AllowUserToResizeColumns = false;
			this.modManagerGrid.AllowUserToResizeRows = false;
			this.modManagerGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.modManagerGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.modID,
			this.asc,
			this.modManName,
			this.modDescription,
			this.modPublisher,
			this.modTag1,
			this.modDate,
			this.modCode,
			this.modMaterials,
			this.modMap,
			this.requiredDLC,
			this.incompatiblesMods,
			this.mod_k_Files,
			this.modGameVersion,
			this.modRatingKey,
			this.modRatingCode,
			this.modRating,
			this.modIsStandaloneMap,
			this.imageName,
			this.downActivationCode});
			resources.ApplyResources(this.modManagerGrid, "modManagerGrid");
			this.modManagerGrid.Name = "modManagerGrid";
			this.modManagerGrid.ReadOnly = true;
			this.modManagerGrid.RowHeadersVisible = false;
			this.modManagerGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.modManagerGrid.CellContentClick += new DataGridViewCellEventHandler(OnModManagerGridColumnHeaderCellClick);
			// 
			// btnCopyModList
			// 
			resources.ApplyResources(this.btnCopyModList, "btnCopyModList");
			this.btnCopyModList.Name = "btnCopyModList";
			this.btnCopyModList.UseVisualStyleBackColor = true;
			this.btnCopyModList.Click += new EventHandler(OnBtnCopyModListClick);
			// 
			// btnDownload
			// 
			resources.ApplyResources(this.btnDownload, "btnDownload");
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.UseVisualStyleBackColor = true;
			this.btnDownload.Click += new EventHandler(OnBtnDownloadClick);
			// 
			// lblDownloaded
			// 
			resources.ApplyResources(this.lblDownloaded, "lblDownloaded");
			this.lblDownloaded.Name = "lblDownloaded";
			this.lblDownloaded.UseVisualStyleBackColor = true;
			// 
			// lblStatus
			// 
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			// 
			// btnSaveActive
			// 
			resources.ApplyResources(this.btnSaveActive, "btnSaveActive");
			this.btnSaveActive.Name = "btnSaveActive";
			this.btnSaveActive.UseVisualStyleBackColor = true;
			this.btnSaveActive.Click += new EventHandler(OnBtnSaveActiveClick);
			// 
			// modID
			// 
			this.modID.DataPropertyName = "IdMod";
			dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
			this.modID.DefaultCellStyle = dataGridViewCellStyle5;
			this.modID.Frozen = true;
			resources.ApplyResources(this.modID, "modID");
			this.modID.Name = "modID";
			this.modID.ReadOnly = true;
			// 
			// asc
			// 
			this.asc.DataPropertyName = "ModActive";
			this.asc.Frozen = true;
			resources.ApplyResources(this.asc, "ModActive");
			this.asc.Name = "ModActive";
			this.asc.ReadOnly = true;
			// 
			// modManName
			// 
			this.modManName.DataPropertyName = "ModName";
			this.modManName.Frozen = true;
			resources.ApplyResources(this.modManName, "ModName");
			this.modManName.Name = "ModName";
			this.modManName.ReadOnly = true;
			// 
			// modDescription
			// 
			this.modDescription.DataPropertyName = "ModDescription";
			this.modDescription.Frozen = true;
			resources.ApplyResources(this.modDescription, "ModDescription");
			this.modDescription.Name = "ModDescription";
			this.modDescription.ReadOnly = true;
			// 
			// modPublisher
			// 
			this.modPublisher.DataPropertyName = "ModPublisher";
			this.modPublisher.Frozen = true;
			resources.ApplyResources(this.modPublisher, "ModPublisher");
			this.modPublisher.Name = "ModPublisher";
			this.modPublisher.ReadOnly = true;
			// 
			// modTag1
			// 
			this.modTag1.DataPropertyName = "ModTag1";
			this.modTag1.Frozen = true;
			resources.ApplyResources(this.modTag1, "modTag1");
			this.modTag1.Name = "modTag1";
			this.modTag1.ReadOnly = true;
			// 
			// modDate
			// 
			this.modDate.DataPropertyName = "ModDate";
			this.modDate.Frozen = true;
			resources.ApplyResources(this.modDate, "modDate");
			this.modDate.Name = "modDate";
			this.modDate.ReadOnly = true;
			// 
			// modCode
			// 
			this.modCode.DataPropertyName = "ModCode";
			this.modCode.Frozen = true;
			resources.ApplyResources(this.modCode, "modCode");
			this.modCode.Name = "modCode";
			this.modCode.ReadOnly = true;
			// 
			// modMaterials
			// 
			this.modMaterials.DataPropertyName = "ModIsMaterials";
			this.modMaterials.Frozen = true;
			resources.ApplyResources(this.modMaterials, "modMaterials");
			this.modMaterials.Name = "modMaterials";
			this.modMaterials.ReadOnly = true;
			// 
			// modMap
			// 
			this.modMap.DataPropertyName = "ModIsMap";
			this.modMap.Frozen = true;
			resources.ApplyResources(this.modMap, "ModIsMap");
			this.modMap.Name = "ModIsMap";
			this.modMap.ReadOnly = true;
			// 
			// requiredDLC
			// 
			this.requiredDLC.DataPropertyName = "ModIsDLC";
			this.requiredDLC.Frozen = true;
			resources.ApplyResources(this.requiredDLC, "ModIsDLC");
			this.requiredDLC.Name = "ModIsDLC";
			this.requiredDLC.ReadOnly = true;
			// 
			// incompatiblesMods
			// 
			this.incompatiblesMods.DataPropertyName = "ModIncompatibles";
			this.incompatiblesMods.Frozen = true;
			resources.ApplyResources(this.incompatiblesMods, "ModIncompatibles");
			this.incompatiblesMods.Name = "ModIncompatibles";
			this.incompatiblesMods.ReadOnly = true;
			// 
			// mod_k_Files
			// 
			this.mod_k_Files.DataPropertyName = "ModV_k";
			this.mod_k_Files.Frozen = true;
			resources.ApplyResources(this.mod_k_Files, "mod_k_Files");
			this.mod_k_Files.Name = "mod_k_Files";
			this.mod_k_Files.ReadOnly = true;
			// 
			// modGameVersion
			// 
			this.modGameVersion.DataPropertyName = "ModGameVersion";
			this.modGameVersion.Frozen = true;
			resources.ApplyResources(this.modGameVersion, "modGameVersion");
			this.modGameVersion.Name = "modGameVersion";
			this.modGameVersion.ReadOnly = true;
			// 
			// modRatingKey
			// 
			this.modRatingKey.DataPropertyName = "ModRatingKey";
			this.modRatingKey.Frozen = true;
			resources.ApplyResources(this.modRatingKey, "modRatingKey");
			this.modRatingKey.Name = "modRatingKey";
			this.modRatingKey.ReadOnly = true;
			// 
			// modRatingCode
			// 
			this.modRatingCode.DataPropertyName = "ModRatingCode";
			this.modRatingCode.Frozen = true;
			resources.ApplyResources(this.modRatingCode, "ModRatingCode");
			this.modRatingCode.Name = "ModRatingCode";
			this.modRatingCode.ReadOnly = true;
			// 
			// modRating
			// 
			this.modRating.DataPropertyName = "ModRating";
			this.modRating.Frozen = true;
			resources.ApplyResources(this.modRating, "ModRating");
			this.modRating.Name = "ModRating";
			this.modRating.ReadOnly = true;
			// 
			// modIsStandaloneMap
			// 
			this.modIsStandaloneMap.DataPropertyName = "ModIsStandaloneMap";
			this.modIsStandaloneMap.Frozen = true;
			resources.ApplyResources(this.modIsStandaloneMap, "ModIsStandaloneMap");
			this.modIsStandaloneMap.Name = "ModIsStandaloneMap";
			this.modIsStandaloneMap.ReadOnly = true;
			// 
			// imageName
			// 
			this.imageName.DataPropertyName = "ImageName";
			this.imageName.Frozen = true;
			resources.ApplyResources(this.imageName, "ImageName");
			this.imageName.Name = "ImageName";
			this.imageName.ReadOnly = true;
			// 
			// downActivationCode
			// 
			this.downActivationCode.DataPropertyName = "ActivationCode";
			this.downActivationCode.Frozen = true;
			resources.ApplyResources(this.downActivationCode, "ActivationCode");
			this.downActivationCode.Name = "ActivationCode";
			this.downActivationCode.ReadOnly = true;
			this.downActivationCode.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// frmModManager
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tblLayout);
			this.Name = "frmModManager";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.Load += new EventHandler(this.OnFormLoad);
			this.tblLayout.ResumeLayout(false);
			this.tblLayout.PerformLayout();
			this.grpModManagerInfo.ResumeLayout(false);
			this.tblModManagerDetail.ResumeLayout(false);
			this.tblModManagerDetail.PerformLayout();
			this.grpModList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.modManagerGrid).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
