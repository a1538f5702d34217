using Models;
using SyteZa;
using SyteZa.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyteZa.Tests
{
    /// <summary>
    /// Map and route forms: each job run through the form's own handlers
    /// on try data made in a temporary folder.
    /// </summary>
    public class MapFormsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own empty folder and
        /// no files are shared between tests.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "MapForms" + Guid.NewGuid().ToString("N"));

        public MapFormsTests() { Directory.CreateDirectory(root); }

        /// <summary>
        /// An IOException, such as a file still held open by a form, is swallowed so that cleanup
        /// never fails a test. Other exceptions still surface.
        /// </summary>
        public void Dispose() { try { Directory.Delete(root, true); } catch (IOException) { } }

        /// <summary>
        /// This reads a private instance field by name. A misspelt name makes GetField return null,
        /// which surfaces as a NullReferenceException.
        /// </summary>
        static T Get<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// This matches on name and parameter count only, so two overloads with the same arity
        /// resolve to whichever is listed first. Exceptions thrown by the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(form, args);

        /// <summary>Pumps the UI thread until <paramref name="done"/> or 20 s.</summary>
        static void Wait(Func<bool> done)
        {
            // The 20 s deadline ends the wait silently, so the assertions after each Wait are what
            // fail on a timeout.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                // DoEvents runs messages queued to this thread, so handlers invoked back onto the
                // UI thread can finish while the test waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// This returns one entry per message box shown while the action runs, each box answered
        /// with the given result.
        /// </summary>
        static List<string> Answer(DialogResult answer, Action action) => MessageBoxes.Answer(answer, action);

        string Db()
        {
            string db = Path.Combine(root, "routes.db");
            // A zero-byte file is enough for the profile to count as having a database;
            // MapTool_ClosesWhenTheProfileHasNoDatabase covers a path with no file.
            File.WriteAllBytes(db, new byte[0]);
            return db;
        }

        /// <summary>
        /// This builds a minimal text save: one economy unit holding the given lines, and one
        /// company with a single job offer to target at km. For example, Save("berlin", "hamburg",
        /// 1) writes company.volatile.trans.berlin with target "trans.hamburg" and
        /// shortest_distance_km: 1.
        /// </summary>
        static string Save(string company, string target, int km, params string[] economy) =>
            "SiiNunit\n{\neconomy : _nameless.1 {\n" + string.Join("\n", economy.Select(l => " " + l)) + "\n}\n\ncompany : company.volatile.trans." + company + " {\n job_offer: 1\n job_offer[0]: _nameless.2\n}\n\njob_offer_data : _nameless.2 {\n target: \"trans." + target + "\"\n shortest_distance_km: " + km + "\n}\n\n}\n";

        [Fact]
        public void MapTool_ImportsTheFolderOfMapFilesIntoTheRoutesDatabase()
        {
            string db = Db();
            string maps = Directory.CreateDirectory(Path.Combine(root, "maps")).FullName;
            File.WriteAllText(Path.Combine(maps, "north.txt"), "berlin;hamburg;289\nhamburg\n");
            // The upper-case .TXT is still imported while notes.md is not, so only the extension
            // decides and its case is ignored.
            File.WriteAllText(Path.Combine(maps, "south.TXT"), "munich;berlin;585\n");
            File.WriteAllText(Path.Combine(maps, "notes.md"), "paris\n");
            // Cities are stored under the game code; the assertion below filters on CompanyCode ==
            // "ets2".
            frmMapTool form = new frmMapTool(new SelectedGame { GameCode = "ets2", GameName = "ETS2" }, new GameProfilesData { ProfileName = "Try", ProfileDataBasePath = db });
            form.Show();
            Get<TextBox>(form, "txtFolderRoute").Text = maps;

            List<string> boxes = Answer(DialogResult.Yes, () =>
            {
                Call(form, "btnGenerateFiles_Click", null, EventArgs.Empty);
                // A successful import closes and disposes the form itself, so the test waits on
                // IsDisposed.
                Wait(() => form.IsDisposed);
            });

            Assert.True(form.IsDisposed);
            // Two boxes are shown: the confirmation answered Yes, then the result.
            Assert.Equal(2, boxes.Count);
            DatabaseRoutes routes = new DatabaseRoutes { DatabasePath = db };
            Assert.Equal(new[] { "berlin", "hamburg", "munich" }, routes.LoadCities().Where(c => c.CompanyCode == "ets2").Select(c => c.CityName).OrderBy(n => n));
            // The key puts the two names in alphabetical order: the line "munich;berlin;585" is
            // stored as "berlin|munich" = 585.
            Assert.Equal(585, routes.LoadDistances()["berlin|munich"]);
        }

        [Fact]
        public void MapTool_FreesTheFormWhenTheImportFails()
        {
            string db = Path.Combine(root, "bad.db");
            // 200 'x' characters are not a database, so the import fails only after the warning
            // has been answered.
            File.WriteAllText(db, new string('x', 200));
            File.WriteAllText(Path.Combine(root, "north.txt"), "berlin\n");
            frmMapTool form = new frmMapTool(new SelectedGame(), new GameProfilesData { ProfileDataBasePath = db });
            form.Show();
            Get<TextBox>(form, "txtFolderRoute").Text = root;
            Button import = Get<Button>(form, "btnGenerateFiles");

            // A failed import leaves the form open; the test waits for the button to come back and
            // IsRunning to drop.
            List<string> boxes = Answer(DialogResult.Yes, () => { Call(form, "btnGenerateFiles_Click", null, EventArgs.Empty); Wait(() => import.Enabled && !Get<bool>(form, "IsRunning")); });

            Assert.Equal(new[] { "Warning", "Error" }, boxes);
            form.Close();
            // Close must still dispose the form after a failure.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MapTool_ClosesWhenTheProfileHasNoDatabase()
        {
            frmMapTool form = new frmMapTool(new SelectedGame(), new GameProfilesData { ProfileDataBasePath = Path.Combine(root, "none.db") });

            // The database check runs on Show, so Show must happen inside Answer for its warning
            // to be answered.
            List<string> boxes = Answer(DialogResult.OK, () => { form.Show(); Wait(() => form.IsDisposed); });

            Assert.True(form.IsDisposed);
            Assert.Equal(new[] { "Warning" }, boxes);
        }

        [Fact]
        public void RouteWatcher_PatchesASaveWrittenInTheWatchedFolder_ThenStopsAndCloses()
        {
            string db = Db();
            // This seeds one route, berlin–hamburg at 289 km, with no cities.
            new DatabaseRoutes { DatabasePath = db }.SaveProvince(new CityModel[0], new[] { Tuple.Create("berlin", "hamburg", 289) }, "ets2");
            string slot = Directory.CreateDirectory(Path.Combine(root, "profiles", "54727920", "save", "1")).FullName;
            string slot2 = Directory.CreateDirectory(Path.Combine(root, "profiles", "54727920", "save", "2")).FullName;
            string game = Path.Combine(slot, "game.sii"), game2 = Path.Combine(slot2, "game.sii");
            // This save is written before watching starts, so it must not be picked up.
            File.WriteAllText(game, Save("berlin", "munich", 1));
            frmDistancesRoutesData form = new frmDistancesRoutesData(db, "ETS2", new List<string> { slot, slot2 }, "Try");
            form.Show();

            Call(form, "BtnStartOrStop_Click", null, EventArgs.Empty);
            // Two saves within the same second are both patched.
            File.WriteAllText(game, Save("berlin", "hamburg", 1));
            // The job here runs hamburg to berlin, the reverse of the stored route, and still gets
            // 289, so the lookup ignores direction.
            File.WriteAllText(game2, Save("hamburg", "berlin", 2));
            // Waiting for the second save and for no pass to be running means both writes have
            // been handled.
            Wait(() => File.ReadAllText(game2).Contains("shortest_distance_km: 289") && !Get<bool>(form, "processRunning"));

            Assert.Contains("shortest_distance_km: 289", File.ReadAllText(game));
            Assert.Contains("shortest_distance_km: 289", File.ReadAllText(game2));
            Wait(() => Get<Label>(form, "LblDirectoryStatusMode").Text == "2" && Get<Label>(form, "LblStatus").Text.Length > 0);
            Assert.Equal("Patched", Get<Label>(form, "LblStatus").Text);
            // The patch's own write of the save is not a new save.
            for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
            Wait(() => !Get<bool>(form, "processRunning"));
            // The label must be unchanged after the patch's own write.
            Assert.Equal("2", Get<Label>(form, "LblDirectoryStatusMode").Text);
            // Stopping the watcher shows one box, answered OK.
            Answer(DialogResult.OK, () => { Call(form, "BtnStartOrStop_Click", null, EventArgs.Empty); Wait(() => !Get<bool>(form, "watching")); });
            Assert.False(Get<bool>(form, "watching"));
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void RouteWatcher_ReportsAFailedPatch()
        {
            string db = Db();
            new DatabaseRoutes { DatabasePath = db }.SaveProvince(new CityModel[0], new[] { Tuple.Create("berlin", "hamburg", 289) }, "ets2");
            string slot = Directory.CreateDirectory(Path.Combine(root, "save", "2")).FullName, slot3 = Directory.CreateDirectory(Path.Combine(root, "save", "3")).FullName;
            frmDistancesRoutesData form = new frmDistancesRoutesData(db, "ETS2", new List<string> { slot, slot3 }, "Try");
            form.Show();
            Call(form, "BtnStartOrStop_Click", null, EventArgs.Empty);

            // These few bytes are not a text save, so patching this file fails.
            File.WriteAllBytes(Path.Combine(slot, "game.sii"), new byte[] { 0x53, 0x63, 0x73, 0x43, 1, 2 });
            Wait(() => Get<Label>(form, "LblStatus").Text.Length > 0);

            Assert.Equal("Patch failed", Get<Label>(form, "LblStatus").Text);
            // The failed save is dropped, so a later save is still patched.
            string game = Path.Combine(slot3, "game.sii");
            File.WriteAllText(game, Save("berlin", "hamburg", 1));
            Wait(() => Get<Label>(form, "LblStatus").Text == "Patched");
            Assert.Contains("shortest_distance_km: 289", File.ReadAllText(game));
            form.Close();
        }

        [Fact]
        public void VTLogMap_ShowsTheCityAndTheRoute_AndRefusesAnotherCountry()
        {
            string map = Properties.Settings.Default.WebServicesUrl + Properties.Settings.Default.VTLogMapBaseLink;
            // The source is berlin in "de" and the target is hamburg in "de". With the route
            // shown, the page is map + "de/hamburg?from=berlin"; without it, map + "de/berlin".
            frmVTLogMap form = new frmVTLogMap("7", "Ana", "de", "berlin", "Berlin", "Cargo to Hamburg", "de", "hamburg");
            form.Show();
            var page = Get<Microsoft.Web.WebView2.WinForms.WebView2>(form, "vtLogMapWebView2");
            CheckBox route = Get<CheckBox>(form, "enableMapCheckBox");
            Assert.Equal(map + "de/berlin", page.Source.ToString());
            Assert.Equal("Ana", Get<TextBox>(form, "driverNameTextBox").Text);

            route.Checked = true;
            Assert.Equal(map + "de/hamburg?from=berlin", page.Source.ToString());
            route.Checked = false;
            Assert.Equal(map + "de/berlin", page.Source.ToString());
            form.Close();

            // The target country "fr" differs from the source "de", so asking for the route warns,
            // unchecks the box and leaves the city page.
            frmVTLogMap abroad = new frmVTLogMap("7", "Ana", "de", "berlin", "Berlin", "Cargo to Paris", "fr", "paris");
            abroad.Show();
            CheckBox abroadRoute = Get<CheckBox>(abroad, "enableMapCheckBox");
            List<string> boxes = Answer(DialogResult.OK, () => abroadRoute.Checked = true);
            Assert.Equal(new[] { "Warning" }, boxes);
            Assert.False(abroadRoute.Checked);
            Assert.Equal(map + "de/berlin", Get<Microsoft.Web.WebView2.WinForms.WebView2>(abroad, "vtLogMapWebView2").Source.ToString());
            abroad.Close();
        }

        [Fact]
        public void MapDataMigration_CopiesTheMapProgressIntoTheDestinationSave()
        {
            string profiles = Path.Combine(root, "profiles");
            string source = Path.Combine(Directory.CreateDirectory(Path.Combine(profiles, "416C706861", "save", "1")).FullName, "game.sii");
            string destination = Path.Combine(Directory.CreateDirectory(Path.Combine(profiles, "42657461", "save", "1")).FullName, "game.sii");
            File.WriteAllText(source, Save("berlin", "hamburg", 1, "discovered_items: 2", "discovered_items[0]: 11", "discovered_items[1]: 12", "visited_cities: 2", "visited_cities[0]: berlin",
                "visited_cities[1]: paris", "visited_cities_count: 2", "visited_cities_count[0]: 3", "visited_cities_count[1]: 1", "unlocked_dealers: 1", "unlocked_dealers[0]: paris", "unlocked_recruitments: 0"));
            // The save's info.sii supplies the name listed for the save and the count of one
            // installed mod.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(source), "info.sii"), "SiiNunit\n{\nsave_container : _nameless.9 {\n name: \"Ferry\"\n dependencies: 1\n dependencies[0]: \"mod|promods|ProMods\"\n}\n}\n");
            // The destination has its own money and one visited city, lyon. Both must survive the
            // migration.
            File.WriteAllText(destination, Save("lyon", "paris", 1, "money_account: 500", "visited_cities: 1", "visited_cities[0]: lyon", "visited_cities_count: 1", "visited_cities_count[0]: 1"));
            frmMapDataMigration form = new frmMapDataMigration(new GamePaths(), new SelectedGame { GameCode = "ets2" }, new List<string> { profiles });
            form.Show();
            Get<ComboBox>(form, "cmbDestinationSource").SelectedIndex = 1;
            Assert.Equal(new[] { "Alpha", "Ferry", "Beta", "1" }, new[] { "cmbSourceSource", "cmbSourceSaveFile", "cmbDestinationSource", "cmbDestinationSaveFile" }.Select(c => Get<ComboBox>(form, c).Text));

            Get<Button>(form, "btnLoadSource").PerformClick();
            Get<Button>(form, "btnLoadDestination").PerformClick();
            // The counts are the visited cities in each save: 2 in the source and 1 in the
            // destination.
            Assert.Equal("2", Get<Label>(form, "lblSourceFlashbackFound").Text);
            Assert.Equal("1", Get<Label>(form, "sourceNumberOfModsInstalledLabel").Text);
            Assert.Equal("1", Get<Label>(form, "lblDestinationFlashbackFound").Text);
            // Yes answers the warning; an information box then reports the result.
            List<string> boxes = Answer(DialogResult.Yes, () => Get<Button>(form, "btnMigrateDestination").PerformClick());

            Assert.Equal(new[] { "Warning", "Information" }, boxes);
            // lyon plus berlin and paris gives 3 visited cities; the 2 discovered items come from
            // the source.
            Assert.Equal("3", Get<Label>(form, "lblDestinationFlashbackFound").Text);
            Assert.Equal("2", Get<Label>(form, "lblDestinationItemsDiscovered").Text);
            string written = File.ReadAllText(destination);
            Assert.Contains("unlocked_dealers[0]: paris", written);
            Assert.Contains("money_account: 500", written);
            SaveGame progress = SaveGame.ReadMapProgress(File.ReadAllLines(destination));
            // The destination's cities stay first and the source's are added after them.
            Assert.Equal(new[] { "lyon", "berlin", "paris" }, progress.CitiesList.Where(c => c.Visited).Select(c => c.Name));
            // berlin takes its visit count of 3 from the source.
            Assert.Equal(3, progress.CitiesList.Find(c => c.Name == "berlin").VisitCount);

            Get<Button>(form, "btnCancel").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MapDataMigration_StopsWhenTheActiveModsWarningIsAnsweredNo()
        {
            string profiles = Path.Combine(root, "profiles");
            string source = Path.Combine(Directory.CreateDirectory(Path.Combine(profiles, "A", "save", "1")).FullName, "game.sii");
            string destination = Path.Combine(Directory.CreateDirectory(Path.Combine(profiles, "B", "save", "1")).FullName, "game.sii");
            // A dependency line in the source makes the active-mods warning appear before
            // migrating.
            File.WriteAllText(source, Save("berlin", "hamburg", 1, "visited_cities: 1", "visited_cities[0]: berlin", "dependencies: 1", "dependencies[0]: \"mod|x|X\""));
            File.WriteAllText(destination, Save("lyon", "paris", 1, "visited_cities: 0"));
            // A second save in each profile gives each save combo two entries to switch between.
            File.Copy(source, Path.Combine(Directory.CreateDirectory(Path.Combine(profiles, "A", "save", "2")).FullName, "game.sii"));
            File.Copy(destination, Path.Combine(Directory.CreateDirectory(Path.Combine(profiles, "B", "save", "2")).FullName, "game.sii"));
            string before = File.ReadAllText(destination);
            frmMapDataMigration form = new frmMapDataMigration(new GamePaths(), new SelectedGame(), new List<string> { profiles });
            form.Show();
            // Each profile combo is moved away and back so its change handler runs, ending on the
            // profile wanted.
            Get<ComboBox>(form, "cmbSourceSource").SelectedIndex = 1;
            Get<ComboBox>(form, "cmbSourceSource").SelectedIndex = 0;
            Get<ComboBox>(form, "cmbDestinationSource").SelectedIndex = 0;
            Get<ComboBox>(form, "cmbDestinationSource").SelectedIndex = 1;
            Get<Button>(form, "btnLoadSource").PerformClick();
            Get<Button>(form, "btnLoadDestination").PerformClick();
            // Picking another save after a load asks once; No puts the loaded one back.
            Assert.Equal(new[] { "Warning", "Warning" }, Answer(DialogResult.No, () =>
            {
                Get<ComboBox>(form, "cmbSourceSaveFile").SelectedIndex = 1;
                Get<ComboBox>(form, "cmbDestinationSaveFile").SelectedIndex = 1;
            }));
            // Answering No restores the first save in both combos.
            Assert.Equal(new[] { 0, 0 }, new[] { "cmbSourceSaveFile", "cmbDestinationSaveFile" }.Select(c => Get<ComboBox>(form, c).SelectedIndex));

            List<string> boxes = Answer(DialogResult.No, () => Get<Button>(form, "btnMigrateDestination").PerformClick());

            Assert.Equal(new[] { "Warning" }, boxes);
            // No to the mods warning must leave the destination file byte for byte as it was.
            Assert.Equal(before, File.ReadAllText(destination));
            form.Close();
        }

        [Fact]
        public void ProfileTools_CopiesTheProfileUnderTheNewName()
        {
            // The profile folder is the one two levels above save/1.
            string profile = Directory.CreateDirectory(Path.Combine(root, "profiles", "4F6C64", "save", "1")).Parent.Parent.FullName;
            File.WriteAllText(Path.Combine(profile, "profile.sii"), "SiiNunit\n{\nuser_profile : _nameless.1 {\n profile_name: Old\n}\n}\n");
            File.WriteAllText(Path.Combine(profile, "save", "1", "game.sii"), "SiiNunit\n{\n}\n");
            frmProfileTools form = new frmProfileTools(new SelectedGame { GameName = "ETS2" }, new GameProfilesData { ProfileName = "Old", ProfileSelectedPath = profile });
            form.Show();
            Get<TextBox>(form, "TxtProfileName").Text = "Nová";

            Get<Button>(form, "BtnCopyProfile").PerformClick();

            // The copy's folder name is the hex of the new name's UTF-8 bytes: "Nová" is 4E 6F 76
            // C3 A1, giving "4E6F76C3A1". The á checks a two-byte character.
            string copy = Path.Combine(root, "profiles", string.Concat(Encoding.UTF8.GetBytes("Nová").Select(b => b.ToString("X2"))));
            Assert.True(File.Exists(Path.Combine(copy, "save", "1", "game.sii")));
            Assert.Contains(" profile_name: " + Game.ModManagement.SiiText.Quote("Nová"), File.ReadAllLines(Path.Combine(copy, "profile.sii")));
            // Copying must leave the source profile's name as it was.
            Assert.Contains(" profile_name: Old", File.ReadAllLines(Path.Combine(profile, "profile.sii")));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            form.Dispose();
        }

        [Fact]
        public void EditWeight_CancelsOnAnEmptyBoxOrText_TakesFractionalKilograms()
        {
            frmEditWeight form = new frmEditWeight(250f);
            form.Show();
            // An empty box cancels without saving.
            Get<TextBox>(form, "textBoxWeight").Text = string.Empty;
            Get<Button>(form, "buttonSaveEdit").PerformClick();
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Get<TextBox>(form, "textBoxWeight").Text = "heavy";
            Get<Button>(form, "buttonSaveEdit").PerformClick();
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            // ToString uses the current culture, so the decimal separator is the one the form
            // parses.
            Get<TextBox>(form, "textBoxWeight").Text = 4.5.ToString();
            Get<Button>(form, "buttonSaveEdit").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // 4.5 gives 18 units, i.e. 4.5 × 4.
            Assert.Equal(18, form.unitsCount);
            form.Dispose();
        }
    }
}
