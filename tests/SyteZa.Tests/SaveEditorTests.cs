using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Models;
using SyteZa.Properties;
using Xunit;

namespace SyteZa.Tests
{
    /// <summary>
    /// Save editor: each job through frmMainForm's own methods, on a game folder made
    /// here with two profiles (Alpha: saves 1 and 2, Beta: save 1) holding a text game.sii.
    /// </summary>
    [Collection("frmMainForm")]
    public class SaveEditorTests : IDisposable
    {
        /// <summary>
        /// The text save every test starts from. Its experience gives 6 skill points earned, and
        /// its skills (adr 1, long_dist 1) use 2.
        /// </summary>
        const string Game = "SiiNunit\n{\nbank : _nameless.b1 {\n money_account: 1000\n}\n\neconomy : _nameless.e1 {\n experience_points: 5000\n adr: 1\n long_dist: 1\n heavy: 0\n fragile: 0\n urgent: 0\n mechanical: 0\n garages: 2\n garages[0]: garage.berlin\n garages[1]: garage.paris\n visited_cities: 1\n visited_cities[0]: berlin\n visited_cities_count: 1\n visited_cities_count[0]: 3\n}\n\nplayer : _nameless.p1 {\n trailers: 1\n trailers[0]: _nameless.t1\n trucks: 1\n trucks[0]: _nameless.v1\n assigned_truck: _nameless.v1\n truck_placement: (1, 2, 3) (1; 0, 0, 0)\n trailer_placement: (4, 5, 6) (1; 0, 0, 0)\n slave_trailer_placements: 0\n assigned_trailer: _nameless.t1\n assigned_trailer_connected: true\n}\n\nvehicle : _nameless.v1 {\n fuel_relative: 0.5\n engine_wear: 0.2\n wheels_wear: 1\n wheels_wear[0]: 0.3\n}\n\ntrailer : _nameless.t1 {\n trailer_definition: _nameless.d1\n chassis_wear: 0.1\n}\n\ntrailer_def : _nameless.d1 {\n body_type: curtainside\n}\n\ngarage : garage.paris {\n vehicles: 0\n drivers: 0\n status: 0\n}\n\njob_offer_data : _nameless.j1 {\n target: \"x.berlin\"\n expiration_time: 123\n cargo: cargo.apples\n}\n\n}\n";

        readonly string root = Path.Combine(Path.GetTempPath(), "SaveEditor" + Guid.NewGuid().ToString("N"));
        readonly string alpha, save1;
        readonly frmMainForm form;

        public SaveEditorTests()
        {
            // Profile folders are named by the hex of the UTF-8 name, so "Alpha" becomes
            // 416C706861.
            alpha = Profile("Alpha", "1", "2");
            Profile("Beta", "1");
            save1 = Path.Combine(alpha, "save", "1", "game.sii");
            // Set before the form is built, because the form lists profiles and saves from them.
            Settings.Default.UpgradeSettings = false;
            Settings.Default.IsETS2HomeDirEnabled = true;
            Settings.Default.ETS2HomeDir = root;
            Settings.Default.GameCodeSelected = "ETS2";
            Settings.Default.SaveEditorBackupsFolder = Path.Combine(root, "backups");
            form = new frmMainForm();
            // The constructor shows the splash, which only Shown closes: close it here.
            Get<Form>("splashScreen")?.Close();
            Get<ComboBox>("cboProfiles").SelectedIndex = 0;
            // Selects Alpha's save 1, the file Changed compares.
            Get<ComboBox>("cboSaves").SelectedValue = Path.GetDirectoryName(save1);
        }

        public void Dispose()
        {
            form.Dispose();
            // Settings persist across tests in the collection, so they are put back.
            Settings.Default.IsETS2HomeDirEnabled = false;
            Settings.Default.ETS2HomeDir = string.Empty;
            Settings.Default.SaveEditorBackupsFolder = "SyteZa/Backups";
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        string Profile(string name, params string[] saves)
        {
            string folder = Path.Combine(root, "Euro Truck Simulator 2", "profiles", string.Concat(Encoding.UTF8.GetBytes(name).Select(b => b.ToString("X2"))));
            foreach (string save in saves)
            {
                Directory.CreateDirectory(Path.Combine(folder, "save", save));
                File.WriteAllText(Path.Combine(folder, "save", save, "game.sii"), Game);
            }
            // profile_name is written unquoted here; a rename writes it quoted.
            File.WriteAllText(Path.Combine(folder, "profile.sii"), "SiiNunit\n{\nuser_profile : _nameless.u1 {\n face: 0\n male: false\n company_name: \"\"\n profile_name: " + name + "\n}\n\n}\n");
            return folder;
        }

        T Get<T>(string name) => (T)typeof(frmMainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Matched by name and argument count only; the first such overload is taken.
        /// </summary>
        object Call(string name, params object[] args) => typeof(frmMainForm).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
            .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(form, args);

        SaveGame Data => frmMainForm.Globals.UserGameSavesData.SaveFile.SaveFileData;

        /// <summary>
        /// Answers every box shown while action runs with the given result and returns the list the
        /// tests compare to box kinds such as "Warning".
        /// </summary>
        static List<string> Answer(DialogResult answer, Action action) => MessageBoxes.Answer(answer, action);

        /// <summary>The lines of save 1 that differ from the try save.</summary>
        List<string> Changed()
        {
            string[] before = Game.Split('\n');
            // Lines are compared by index, so an inserted or removed line shifts everything after
            // it, and lines past the end count as changed.
            return File.ReadAllText(save1).Split('\n').Where((line, i) => i >= before.Length || line != before[i]).ToList();
        }

        void Read() => Call("ReadSaveFile");

        [Fact]
        public void ListsProfilesAndSaves_AndShowsTheLevel()
        {
            Assert.Equal(new[] { "Alpha", "Beta" }, ((System.Data.DataTable)Get<ComboBox>("cboProfiles").DataSource).Rows.Cast<System.Data.DataRow>().Select(r => r["Name"]));
            Assert.Equal(2, Get<ComboBox>("cboSaves").Items.Count);
            Assert.Equal(alpha, frmMainForm.Globals.UserGameProfilesData.ProfileSelectedPath);
            Read();
            Assert.Equal(1000, Data.MoneyAccount);
            Assert.Equal(6, Data.SkillPointsEarned);
            Assert.Equal(2, Data.SkillPointsUsed);
            Assert.StartsWith("Level 6", Get<Label>("lblConvoyLevel").Text);
            Assert.Equal("Curtainside", Get<TextBox>("txtTrailerBodyTypeName").Text);
        }

        [Fact]
        public void WritesOnlyTheMoneyLine_ReloadsAndClears()
        {
            Read();
            // The space in "2 500" is accepted; only the money line may change.
            Get<TextBox>("txtMoneyAccount").Text = "2 500";
            Call("SetMoneyAmount");
            Call("WriteSaveFile");
            Assert.Equal(new[] { " money_account: 2500" }, Changed());
            Data.MoneyAccount = 7;
            // Reload drops the unsaved 7 and reads 2500 back from the file.
            Call("ReloadSaveFile");
            Assert.Equal(2500, Data.MoneyAccount);
            Call("ClearFormData", false, 0);
            Assert.Null(frmMainForm.Globals.UserGameSavesData.SaveFile);
        }

        [Fact]
        public void Decrypt_LeavesATextSaveAsItIs()
        {
            frmMainForm.Globals.UserGameSavesData.SaveFileSelectedPath = Path.GetDirectoryName(save1);
            frmDecryptSaveFile decrypt = new frmDecryptSaveFile("SII_Decrypt.dll");
            decrypt.DecryptSaveFile_Load();
            // A save already in text counts as decrypted and is left byte for byte as it was.
            Assert.True(decrypt.WasAlreadyText && decrypt.DecryptEntitiesSaved && frmMainForm.Globals.UserGameSavesData.IsSaveFileDecrypted);
            Assert.Equal(Game, File.ReadAllText(save1));
            Assert.Equal(new[] { "Information" }, Answer(DialogResult.OK, () => Call("DecryptSaveFile")));
        }

        [Fact]
        public void ProfileMenu_RenamesExportsDeletesAndImports()
        {
            string profiles = Path.GetDirectoryName(alpha), zip = Path.Combine(root, "alpha.zip");
            Call("RenameProfile", "Gamma");
            // The hex of "Gamma": renaming moves the folder.
            string gamma = Path.Combine(profiles, "47616D6D61");
            Assert.False(Directory.Exists(alpha));
            Assert.Contains(" profile_name: \"Gamma\"", File.ReadAllLines(Path.Combine(gamma, "profile.sii")));
            Get<ComboBox>("cboProfiles").SelectedValue = gamma;
            Call("ExportProfile", zip);
            Assert.Equal(new[] { "Warning" }, Answer(DialogResult.Yes, () => Call("DeleteProfile")));
            Assert.False(Directory.Exists(gamma));
            Call("ImportProfile", zip);
            // Importing the zip restores the folder with both saves.
            Assert.True(File.Exists(Path.Combine(gamma, "save", "2", "game.sii")));
        }

        [Fact]
        public void Backup_IsCreatedAndRestored()
        {
            // The backup's reports, and the window's end of the backup, wait in this thread's queue until it has ended.
            _ = form.Handle;
            // Posts from the backup work back to this thread, so they run in DoEvents below.
            SynchronizationContext.SetSynchronizationContext(new ControlContext());
            Call("tsmiCreateBackup_Click", null, EventArgs.Empty);
            Thread.Sleep(1000);
            // Pumps messages for up to ten seconds until the backup reports 100.
            for (DateTime end = DateTime.Now.AddSeconds(10); Get<ProgressBar>("pgbCircular").Value < 100 && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
            Assert.Equal(100, Get<ProgressBar>("pgbCircular").Value);
            string zip = Directory.GetFiles(Path.Combine(root, "backups", "ETS2")).Single();
            File.WriteAllText(save1, "changed");
            // Restoring overwrites the changed save with the backed-up text.
            Answer(DialogResult.Yes, () => Call("RestoreBackup", zip));
            Assert.Equal(Game, File.ReadAllText(save1));
        }

        [Fact]
        public void Skills_StopAtThePointsEarnedAndAtSix()
        {
            Read();
            Button plus = new Button { Name = "long_dist_btnIncrease" };
            // Points earned are 6 and 2 are used, so four steps take long_dist from 1 to 5 and use
            // all six. The fifth is refused with one Information box.
            List<string> boxes = Answer(DialogResult.OK, () => { for (int i = 0; i < 5; i++) Call("SkillPlus", plus); });
            Assert.Equal(new[] { "Information" }, boxes);
            Assert.Equal(5, Data.PlayerSkills["long_dist"]);
            Data.SkillPointsEarned = 50;
            Call("SkillPlus", plus);
            Call("SkillPlus", plus);
            // With 50 points earned the limit is six, so the second extra step does nothing.
            Assert.Equal(6, Data.PlayerSkills["long_dist"]);
            Call("SkillMinus", new Button { Name = "long_dist_btnDecrease" });
            Call("SkillChecked", new CheckBox { Name = "adr1", Checked = true }, false);
            Call("WriteSaveFile");
            // Checking adr1 turns adr from 1 into 3; long_dist is back to 5 after the minus.
            Assert.Equal(new[] { " adr: 3", " long_dist: 5" }, Changed());
        }

        [Fact]
        public void MaxAndResetSkills_AndExperience()
        {
            Read();
            Call("MaximizeSkills");
            Assert.Equal(Data.SkillPointsEarned, Data.SkillPointsUsed);
            Call("ResetSkills");
            Assert.Equal(0, Data.SkillPointsUsed);
            Get<TextBox>("txtEditValue").Text = "1000";
            Call("AddExperience");
            Call("WriteSaveFile");
            // Reset sets both skills to 0; experience is 5000 + 1000 = 6000.
            Assert.Equal(new[] { " experience_points: 6000", " adr: 0", " long_dist: 0" }, Changed());
        }

        [Fact]
        public void SaveWideEdits_ChangeTheirLines()
        {
            Read();
            foreach (string job in new[] { "RepairVehicles", "RefuelVehicles", "ClearJobs", "UnlockAll" })
            {
                Call(job);
            }
            Call("WriteSaveFile");
            string text = File.ReadAllText(save1);
            foreach (string line in new[] { " fuel_relative: 1", " engine_wear: 0", " wheels_wear: 1\n wheels_wear[0]: 0", " chassis_wear: 0", " target: \"\"", " cargo: null",
                " visited_cities: 2\n visited_cities[0]: berlin\n visited_cities[1]: paris\n visited_cities_count: 2\n visited_cities_count[0]: 3\n visited_cities_count[1]: 1",
                " vehicles: 1\n vehicles[0]: null\n drivers: 1\n drivers[0]: null\n status: 1" })
            {
                Assert.Contains(line, text);
            }
            Call("SelectAllChecks", false);
            // Unchecking all removes every visited city.
            Assert.Empty(Data.VisitedCities);
        }

        [Fact]
        public void Trucks_AreAddedAndRemoved_TheTruckInUseStays()
        {
            Read();
            Call("AddTruck");
            Assert.Equal(2, frmMainForm.Globals.UserGameSavesData.SaveFile.SaveFileEditable.Count(l => l.StartsWith("vehicle : ")));
            Call("RemoveTruck");
            // The second removal targets the assigned truck, which is refused with a warning, so
            // the save ends unchanged.
            Assert.Equal(new[] { "Warning" }, Answer(DialogResult.OK, () => Call("RemoveTruck")));
            Call("WriteSaveFile");
            Assert.Empty(Changed());
        }

        /// <summary>
        /// The code goes through the clipboard; GPSPaste reads it from there when given null.
        /// </summary>
        List<string> Paste(string code) => Answer(DialogResult.OK, () => { Clipboard.SetText(code); Call("GPSPaste", (string)null); });

        /// <summary>
        /// A code is Base64 of UTF-8 text: "SyteZaGPS", the game, the truck placement, the trailer
        /// placement, then optionally a count and the slave placements.
        /// </summary>
        static string Code(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        [Fact]
        public void GpsCode_MovesTruckAndTrailer_OtherGameAndMalformedCodesAreRefused()
        {
            // Before a save is read the paste only says so.
            Assert.Equal(new[] { "Warning" }, Paste("not a code!"));
            Read();
            // A code for the other game is refused.
            Assert.Equal(new[] { "Error" }, Paste(Code("SyteZaGPS#ATS#(9, 9, 9) (1; 0, 0, 0)")));
            Assert.Equal(new[] { "Error" }, Paste("not a code!"));
            Assert.Equal(new[] { "Error" }, Paste(Code("SyteZaGPS#ETS2")));
            Call("WriteSaveFile");
            // Refused codes leave the save as it was.
            Assert.Empty(Changed());
            Assert.Equal(new[] { "Information" }, Paste(Code("SyteZaGPS#ETS2#(7, 7, 7) (1; 0, 0, 0)#(8, 8, 8) (1; 0, 0, 0)")));
            Call("WriteSaveFile");
            Assert.Equal(new[] { " truck_placement: (7, 7, 7) (1; 0, 0, 0)", " trailer_placement: (8, 8, 8) (1; 0, 0, 0)" }, Changed());
            // A code with fewer slave points than its count fails after the truck's line is written: nothing stays.
            File.WriteAllText(save1, Game.Replace(" slave_trailer_placements: 0\n", " slave_trailer_placements: 2\n slave_trailer_placements[0]: (0, 0, 0) (1; 0, 0, 0)\n slave_trailer_placements[1]: (0, 0, 0) (1; 0, 0, 0)\n"));
            Read();
            List<string> lines = frmMainForm.Globals.UserGameSavesData.SaveFile.SaveFileEditable.ToList();
            // The count says 2 but one point follows.
            Assert.Equal(new[] { "Error" }, Paste(Code("SyteZaGPS#ETS2#(7, 7, 7) (1; 0, 0, 0)#(8, 8, 8) (1; 0, 0, 0)#2#(9, 9, 9) (1; 0, 0, 0)")));
            Assert.Equal(lines, frmMainForm.Globals.UserGameSavesData.SaveFile.SaveFileEditable);
            // The save data also keeps its old placements.
            Assert.Equal(new[] { "(1, 2, 3) (1; 0, 0, 0)", "(0, 0, 0) (1; 0, 0, 0)" }, new[] { Data.TruckPlacement, Data.SlaveTrailersPlacements[0] });
        }

        [Fact]
        public void Convoy_PositionIsSavedExportedAndLoadedBack()
        {
            Read();
            Call("SaveConvoy");
            Call("ExportConvoy");
            Assert.Equal("SyteZaGPS#ETS2#(1, 2, 3) (1; 0, 0, 0)#(4, 5, 6) (1; 0, 0, 0)", Encoding.UTF8.GetString(Convert.FromBase64String(Clipboard.GetText())));
            Paste(Code("SyteZaGPS#ETS2#(7, 7, 7) (1; 0, 0, 0)#(8, 8, 8) (1; 0, 0, 0)"));
            // LoadConvoy brings back the position SaveConvoy stored, undoing the paste.
            Answer(DialogResult.OK, () => Call("LoadConvoy"));
            Assert.Equal("(1, 2, 3) (1; 0, 0, 0)", Data.TruckPlacement);
        }

        [Fact]
        public void Identity_CascadesFromTheWorkbook_AndIsWrittenIntoTheProfile()
        {
            Read();
            Get<ComboBox>("cboNationality").SelectedValue = "fr";
            // Choosing a nationality fills the name boxes from the workbook.
            Assert.Equal(new[] { "Pierre", "Martin" }, new[] { Get<ComboBox>("cboGivenName").Text, Get<ComboBox>("cboFamilyName").Text });
            Get<ComboBox>("cboFaction").SelectedValue = "1";
            Assert.Equal("Unit 1", Get<ComboBox>("cboUnit").Text);
            Call("ApplyPlayerName");
            Call("ApplyFaction");
            // Skip(3) passes "SiiNunit", "{" and the unit header; applying also writes male: true.
            Assert.Equal(new[] { " face: 0", " male: true", " company_name: \"Unit 1 North Road freight Logistics group\"", " profile_name: \"Pierre Martin\"" },
                File.ReadAllLines(Path.Combine(alpha, "profile.sii")).Skip(3).Take(4));
        }

        [Fact]
        public void Trailers_CascadeAndAreAddedAndRemoved_ConvoyMovesTheTruck()
        {
            Read();
            Get<ComboBox>("cboLocation").SelectedValue = "2";
            // Location 2 offers a reefer trailer.
            Assert.Equal("Reefer", Get<ComboBox>("cboTrailer").Text);
            Call("AddTrailer");
            Assert.Contains(" trailer_definition: trailer_def.scs.box.single_3.fridge", frmMainForm.Globals.UserGameSavesData.SaveFile.SaveFileEditable);
            Call("RemoveTrailer");
            Get<ComboBox>("cboConvoySize").SelectedValue = "small";
            Assert.Equal(new[] { "Information" }, Answer(DialogResult.OK, () => Call("ApplyConvoy")));
            Call("WriteSaveFile");
            // Adding and removing the trailer leaves no trace; the small convoy moves truck and
            // trailer to the origin.
            Assert.Equal(new[] { " truck_placement: (0, 0, 0) (1; 0, 0, 0)", " trailer_placement: (0, 0, 0) (1; 0, 0, 0)" }, Changed());
        }
        [Fact]
        public void CargoWeight_SetsTheJobsUnitsAndTheTrailersMass_ANoJobSaveIsRefused()
        {
            Read();
            // The save has no current_job, so editing the weight is refused.
            Assert.Equal(new[] { "Warning" }, Answer(DialogResult.OK, () => Call("EditCargoWeight")));
            // A job of 12 units on a trailer carrying mass 3.
            File.WriteAllText(save1, Game.Replace(" assigned_trailer_connected: true\n", " assigned_trailer_connected: true\n current_job: _nameless.pj\n")
                .Replace(" chassis_wear: 0.1\n", " chassis_wear: 0.1\n cargo_mass: 3\n").Replace(" cargo: cargo.apples\n}\n", " cargo: cargo.apples\n}\n\nplayer_job : _nameless.pj {\n units_count: 12\n}\n"));
            Read();
            MessageBoxes.Answer<frmEditWeight>(editWeight =>
            {
                editWeight.Controls.Find("textBoxWeight", true)[0].Text = "6";
                ((Button)editWeight.Controls.Find("buttonSaveEdit", true)[0]).PerformClick();
            }, () => Call("EditCargoWeight"));
            Call("WriteSaveFile");
            string[] written = File.ReadAllLines(save1);
            // Units scale with the mass: 12 × 6 / 3 = 24.
            Assert.Contains(" units_count: 24", written);
            Assert.Contains(" cargo_mass: 6", written);
        }

        [Fact]
        public void VTLogMap_OpensOnTheJobOfTheSaveRead_AndDrawsItsRoute()
        {
            // A job from a posped company in berlin to a trans company in hamburg.
            File.WriteAllText(save1, Game.Replace(" assigned_trailer_connected: true\n", " assigned_trailer_connected: true\n my_truck: _nameless.v1\n current_job: _nameless.pj\n")
                .Replace(" cargo: cargo.apples\n}\n", " cargo: cargo.apples\n}\n\nplayer_job : _nameless.pj {\n source_company: company.volatile.posped.berlin\n target_company: company.volatile.trans.hamburg\n cargo: cargo.apples\n}\n"));
            Read();
            frmMainForm.userData.UserInformation.VtLogUser = new MemberDetails { Username = "Ana" };
            // Adds the tools menu items, among them tsmiVTLogMap.
            Call("AddToolLaunchers");
            string[] shown = null;
            MessageBoxes.Answer<frmVTLogMap>(map =>
            {
                ((CheckBox)map.Controls.Find("enableMapCheckBox", true)[0]).Checked = true;
                shown = new[] { "unitIDTextBox", "driverNameTextBox", "currentLocationTextBox", "currentJobTextBox" }.Select(box => map.Controls.Find(box, true)[0].Text)
                    .Append(((Microsoft.Web.WebView2.WinForms.WebView2)map.Controls.Find("vtLogMapWebView2", true)[0]).Source.ToString()).ToArray();
                map.Close();
            }, () => Get<ToolStripMenuItem>("tsmiTools").DropDownItems["tsmiVTLogMap"].PerformClick());
            // Shown: the truck unit, the user name, the source company and the cargo. The map link
            // goes to the target city, coming from the source city.
            Assert.Equal(new[] { "_nameless.v1", "Ana", "posped", "cargo.apples", Settings.Default.WebServicesUrl + Settings.Default.VTLogMapBaseLink + "Germany/hamburg?from=berlin" }, shown);
        }

        [Fact]
        public void RoutesData_WatchesTheChosenProfilesSaveFolders()
        {
            string title = null, watched = null;
            MessageBoxes.Answer<frmDistancesRoutesData>(routes =>
            {
                title = routes.Controls.Find("LblTitleFile", true)[0].Text;
                watched = routes.Controls.Find("LblPath", true)[0].Text;
                routes.Close();
            }, () => Call("ProfilesDataManagerDevToolsClick"));
            Assert.Equal("Euro Truck Simulator 2", title);
            // Every save folder of Alpha, joined by "; ".
            Assert.Equal(Path.Combine(alpha, "save", "1") + "; " + Path.Combine(alpha, "save", "2"), watched);
            // The database name ends with the hex folder name of Alpha.
            Assert.EndsWith("_416C706861.db", frmMainForm.Globals.UserGameProfilesData.ProfileDataBasePath);
        }

        [Fact]
        public void DeveloperTools_ShowTheVersionOfTheGameUnderTheSteamClientsRegisteredFolder()
        {
            Read();
            string steam = Path.Combine(root, "Steam"), install = Path.Combine(steam, "steamapps", "common", "Euro Truck Simulator 2"), shown = null;
            Directory.CreateDirectory(Path.Combine(install, "bin", "win_x64"));
            // A copy of this assembly stands as the game executable, so its version is known.
            File.Copy(typeof(frmMainForm).Assembly.Location, Path.Combine(install, "bin", "win_x64", "eurotrucks2.exe"));
            File.WriteAllText(Path.Combine(root, "Euro Truck Simulator 2", "config.cfg"), "");
            File.WriteAllText(Path.Combine(alpha, "config.cfg"), "");
            File.WriteAllText(Path.Combine(alpha, "config_local.cfg"), "");
            // A key unique to this test's folder, removed afterwards.
            Settings.Default.SteamRegistryKey = @"Software\SyteZaTests\" + Path.GetFileName(root);
            try
            {
                Registry.CurrentUser.CreateSubKey(Settings.Default.SteamRegistryKey).SetValue("SteamPath", steam);
                // As the tools of the game chosen before left it.
                frmMainForm.Globals.UserGameSelected.GameInstallPath = Path.Combine(steam, "steamapps", "common", "American Truck Simulator");
                // Every message box on the way is answered OK.
                MessageBoxes.Answer(DialogResult.OK, () => MessageBoxes.Answer<frmDeveloperTools>(tools =>
                {
                    shown = tools.Controls.Find("lblGameVersionValue", true)[0].Text;
                    tools.Close();
                }, () => Call("DeveloperToolsClick")));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\SyteZaTests", false);
                Settings.Default.SteamRegistryKey = @"Software\Valve\Steam";
            }
            // The install path moves to this game's folder under the registered Steam path.
            Assert.Equal(install, frmMainForm.Globals.UserGameSelected.GameInstallPath);
            Assert.Equal(typeof(frmMainForm).Assembly.GetName().Version.ToString(), shown);
        }

        [Fact]
        public void BinarySave_OffersTheDeveloperToolsThatSwitchSavesToText()
        {
            Read();
            string config = Path.Combine(root, "Euro Truck Simulator 2", "config.cfg");
            // The format setting the tools must change, to "2" below.
            File.WriteAllText(config, "uset g_save_format \"0\"\n");
            File.WriteAllText(Path.Combine(alpha, "config.cfg"), "");
            File.WriteAllText(Path.Combine(alpha, "config_local.cfg"), "");
            File.WriteAllBytes(save1, new byte[] { 0x53, 0x63, 0x73, 0x43, 0, 1, 2, 3 });
            List<string> boxes = MessageBoxes.Answer(DialogResult.Yes, () => MessageBoxes.Answer<frmDeveloperTools>(tools =>
            {
                ((ToggleSwitch)tools.Controls.Find("chkSaveFileFormat", true)[0]).Checked = true;
                tools.Close();
            }, Read), true);
            // True here collects the boxes' texts.
            Assert.Contains(boxes, b => b.EndsWith(frmDeveloperToolsMessages.SaveFileFormatWrong));
            Assert.Contains("uset g_save_format \"2\"", File.ReadAllLines(config));
        }

        [Fact]
        public void DeveloperTools_AskForTheCustomGameFolderWhileCustomPathsAreAllowed()
        {
            Read();
            Settings.Default.IsGameCustomPathEnabled = true;
            Settings.Default.ETS2CustomPath = string.Empty;
            try
            {
                List<string> boxes = MessageBoxes.Answer(DialogResult.Cancel, () => Call("DeveloperToolsClick"), true);
                Assert.Contains(boxes, b => b.EndsWith(frmDeveloperToolsMessages.GameSelectedCustomPathNotSelected));
                // Cancelling the folder request leaves the custom path empty.
                Assert.Equal(string.Empty, Settings.Default.ETS2CustomPath);
            }
            finally { Settings.Default.IsGameCustomPathEnabled = false; }
        }
    }
}
