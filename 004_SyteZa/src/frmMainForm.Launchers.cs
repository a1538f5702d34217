using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Models;

namespace SyteZa
{
    public partial class frmMainForm
    {
        /// <summary>Puts the tools that work on the selected game and profile in the Tools menu.</summary>
        private void AddToolLaunchers()
        {
            tsmiTools.DropDownItems.Insert(2, new ToolStripMenuItem(Properties.ToolLaunchers.ModManager, null, (s, a) => OpenProfileTool(() => new frmModManager(of.UserGameSelected, of.UserGameProfilesData))) { Name = "tsmiModManager" });
            tsmiTools.DropDownItems.Insert(3, new ToolStripMenuItem(Properties.ToolLaunchers.MapTool, null, (s, a) => OpenProfileTool(() => new frmMapTool(of.UserGameSelected, of.UserGameProfilesData))) { Name = "tsmiMapTool" });
            tsmiTools.DropDownItems.Insert(4, new ToolStripMenuItem(Properties.ToolLaunchers.MapDataMigration, null, (s, a) => OpenProfileTool(() => new frmMapDataMigration(new GamePaths(), of.UserGameSelected, new List<string> { Path.GetDirectoryName(of.UserGameProfilesData.ProfileSelectedPath) }))) { Name = "tsmiMapDataMigration" });
            tsmiTools.DropDownItems.Insert(5, new ToolStripMenuItem(Properties.ToolLaunchers.VTLogMap, null, (s, a) => OpenProfileTool(() => new frmVTLogMap(of.UserGameProfilesData.ProfileName, of.UserGameProfilesData.ProfileName, cboLocation.Text, cboBusinessCenter.Text, cboBase.Text, cboTrailer.Text))) { Name = "tsmiVTLogMap" });
        }

        /// <summary>
        /// Opens a tool for the selected profile; its routes database (set with the profile) is made empty on first use.
        /// </summary>
        private void OpenProfileTool(Func<Form> create)
        {
            if (string.IsNullOrEmpty(of.UserGameSelected.GameCode) || string.IsNullOrEmpty(of.UserGameProfilesData.ProfileSelectedPath))
            {
                MessageBox.Show(Properties.frmDeveloperToolsMessages.GameRequired, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!File.Exists(of.UserGameProfilesData.ProfileDataBasePath))
            {
                Directory.CreateDirectory(a.bq.bct());
                File.Create(of.UserGameProfilesData.ProfileDataBasePath).Dispose();
            }
            using (Form form = create())
            {
                form.ShowDialog(this);
            }
        }
    }
}

namespace SyteZa.Properties
{
    static class ToolLaunchers
    {
        internal static string ModManager => "Mod manager";

        internal static string MapTool => "Map tool";

        internal static string MapDataMigration => "Map data migration";

        internal static string VTLogMap => "VTLog map";
    }
}
