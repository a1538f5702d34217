using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ContentSync;
using Models;

namespace SyteZa
{
    public partial class frmMainForm
    {
        /// <summary>Puts the tools that work on the selected game and profile in the Tools menu.</summary>
        private void AddToolLaunchers()
        {
            tsmiTools.DropDownItems.Insert(2, new ToolStripMenuItem(Properties.ToolLaunchers.ModManager, null, (s, a) => OpenProfileTool(() => new frmModManager(userData.UserGameSelected, userData.UserGameProfilesData))) { Name = "tsmiModManager" });
            tsmiTools.DropDownItems.Insert(3, new ToolStripMenuItem(Properties.ToolLaunchers.MapTool, null, (s, a) => OpenProfileTool(() => new frmMapTool(userData.UserGameSelected, userData.UserGameProfilesData))) { Name = "tsmiMapTool" });
            tsmiTools.DropDownItems.Insert(4, new ToolStripMenuItem(Properties.ToolLaunchers.MapDataMigration, null, (s, a) => OpenProfileTool(() => new frmMapDataMigration(new GamePaths(), userData.UserGameSelected, new List<string> { Path.GetDirectoryName(userData.UserGameProfilesData.ProfileSelectedPath) }))) { Name = "tsmiMapDataMigration" });
            tsmiTools.DropDownItems.Insert(5, new ToolStripMenuItem(Properties.ToolLaunchers.VTLogMap, null, (s, a) => OpenProfileTool(CreateVTLogMap)) { Name = "tsmiVTLogMap" });
        }

        /// <summary>
        /// The VTLog map of the read save's job (source_company and target_company: company.volatile.NAME.CITY), from the
        /// source city to the target city, with the player's truck and the signed-in member as the driver.
        /// </summary>
        private frmVTLogMap CreateVTLogMap()
        {
            List<string> lines = UserGameSavesData.SaveFile?.SaveFileEditable ?? new List<string>();
            Tuple<int, int> player = SaveFileLines.Units(lines, "player").FirstOrDefault();
            string JobValue(string key)
            {
                int line = ReferencedUnitLine(lines, player, StringDefinitions.CurrentJobKey, key);
                return line < 0 ? string.Empty : SaveFileLines.Value(lines[line]);
            }
            string[] source = JobValue(StringDefinitions.SourceCompanyKey).Split('.');
            string target = JobValue(StringDefinitions.TargetCompanyKey).Split('.').Last();
            int truckLine = SaveFileLines.Find(lines, player, StringDefinitions.MyTruckKey);
            return new frmVTLogMap(truckLine < 0 ? string.Empty : SaveFileLines.Value(lines[truckLine]),
                userData.UserInformation?.VtLogUser?.Username ?? userData.UserInformation?.SteamApiPlayer?.PersonaName,
                CityCountry(source.Last()), source.Last(), source.ElementAtOrDefault(2), JobValue(StringDefinitions.CargoKey), CityCountry(target), target);
        }

        /// <summary>Name of the city's country: the workbook's Cities sheet (Value, Name, Countries) gives its row in Countries (Value, Name).</summary>
        private static string CityCountry(string city)
        {
            string SheetCell(string sheet, string value, int column) => ExcelWorkbook.GetTable(AppDomain.CurrentDomain.BaseDirectory, sheet, false)?
                .Rows.Cast<DataRow>().FirstOrDefault(row => row[0].ToString() == value)?[column].ToString() ?? string.Empty;
            return SheetCell(StringDefinitions.SheetCountries, SheetCell(StringDefinitions.SheetCities, city, 2), 1);
        }

        /// <summary>
        /// Opens a tool for the selected profile; its routes database (set with the profile) is made empty on first use.
        /// </summary>
        private void OpenProfileTool(Func<Form> create)
        {
            if (string.IsNullOrEmpty(userData.UserGameSelected.GameCode) || string.IsNullOrEmpty(userData.UserGameProfilesData.ProfileSelectedPath))
            {
                MessageBox.Show(Properties.frmDeveloperToolsMessages.GameRequired, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!File.Exists(userData.UserGameProfilesData.ProfileDataBasePath))
            {
                Directory.CreateDirectory(a.bq.bct());
                File.Create(userData.UserGameProfilesData.ProfileDataBasePath).Dispose();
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
