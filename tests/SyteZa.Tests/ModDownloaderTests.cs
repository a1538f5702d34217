using Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SyteZa.Properties;
using Xunit;
using CatalogMod = BusinessLogic.ModManagerCatalog.Mod;

namespace SyteZa.Tests
{
    /// <summary>
    /// Mod downloader, its two dialogs and the mod manager, through the forms' own
    /// handlers against the stand-in's catalogue, with the game's home folder in a temporary folder.
    /// </summary>
    public class ModDownloaderTests : IDisposable
    {
        const string Ets2 = "Euro Truck Simulator 2";
        readonly string root = Path.Combine(Path.GetTempPath(), "ModDl" + Guid.NewGuid().ToString("N"));
        string ModDir => Path.Combine(root, Ets2, "mod");

        public ModDownloaderTests()
        {
            // The host is started for every test;
            // StandaloneMapDialog_UnpacksTheCleanProfileIntoTheProfilesFolder uses the base URL it
            // returns.
            WebServicesHost.Start();
            Directory.CreateDirectory(ModDir);
            // Settings.Default is shared by the whole process, so Dispose puts these values back.
            Settings.Default.ETS2HomeDir = root;
            Settings.Default.IsETS2HomeDirEnabled = true;
            Settings.Default.ATSHomeDir = root;
            Settings.Default.IsATSHomeDirEnabled = true;
        }

        public void Dispose()
        {
            // This undoes PostToThisThread, so forms in later tests install their own
            // synchronization context again.
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Settings.Default.IsETS2HomeDirEnabled = Settings.Default.IsATSHomeDirEnabled = false;
            Settings.Default.ETS2HomeDir = Settings.Default.ATSHomeDir = string.Empty;
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Set(object o, string name, object value) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

        static void PostToThisThread()
        {
            // AutoInstall is turned off first, because otherwise creating the form's controls
            // would install a WindowsFormsSynchronizationContext over the one set here.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ControlContext());
        }

        static bool Wait(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            // Returning the final check lets callers assert on it; a timeout simply returns false.
            return done();
        }

        static List<string> Answer(DialogResult answer, Action action) => MessageBoxes.Answer(answer, action, true);

        /// <summary>Opens the downloader, picks ETS2 and the sample pack, waits for the check of the mod folder.</summary>
        frmModDownloader OpenSamplePack(UserInformation user = null)
        {
            PostToThisThread();
            // A null user becomes an empty UserInformation.
            frmModDownloader form = new frmModDownloader(user ?? new UserInformation(), new InstallationConfig());
            form.Show();
            ComboBox games = Get<ComboBox>(form, "cmbGameModDownloader");
            Assert.True(Wait(() => games.Items.Count > 0));
            Assert.Equal(2, games.Items.Count);
            SelectPack(form);
            return form;
        }

        void SelectPack(frmModDownloader form, string game = Ets2, string pack = "Sample pack")
        {
            ComboBox games = Get<ComboBox>(form, "cmbGameModDownloader");
            // Going through -1 makes reselecting the same game still raise the change, so the
            // packs and the mod-folder check are refreshed.
            games.SelectedIndex = -1;
            games.SelectedIndex = Enumerable.Range(0, games.Items.Count).First(i => games.GetItemText(games.Items[i]) == game);
            ComboBox packs = Get<ComboBox>(form, "cmbVersionsModDownloader");
            packs.SelectedIndex = Enumerable.Range(0, packs.Items.Count).First(i => ((ModPackage)packs.Items[i]).ModPackageName == pack);
            // This waits until no mod is still being verified and the grid is enabled again.
            Assert.True(Wait(() => Get<ModPackage>(form, "libraryDetails").Mods.All(m => m.Action != Properties.frmModDownloader.StatusVerifying) && Get<DataGridView>(form, "dgvModsModDownloader").Enabled));
        }

        /// <summary>
        /// Single throws if the pack has no mod with that code.
        /// </summary>
        static ModInfo Row(frmModDownloader form, string code) => Get<ModPackage>(form, "libraryDetails").Mods.Single(m => m.ModCode == code);

        /// <summary>Clicks the rows' button cells in turn (the later ones queued behind the first) and waits until the rows leave Installing/Updating.</summary>
        static List<string> Click(frmModDownloader form, string code, DialogResult answer = DialogResult.No, params string[] queued)
        {
            DataGridView grid = Get<DataGridView>(form, "dgvModsModDownloader");
            int column = grid.Columns["btnActivationCodeModDownloader"].Index;
            // The first code is clicked first and the rest queue behind it.
            string[] codes = queued.Prepend(code).ToArray();
            return Answer(answer, () =>
            {
                foreach (string c in codes)
                {
                    // The event always names row 0; the row acted on is chosen by moving the
                    // binding source's Position.
                    Get<BindingSource>(form, "bindingSource").Position = Get<ModPackage>(form, "libraryDetails").Mods.IndexOf(Row(form, c));
                    Call(form, "dgvModsModDownloader_CellContentClick", grid, new DataGridViewCellEventArgs(column, 0));
                }
                // The wait starts only after every click, so the later clicks land while the first
                // download is running.
                Wait(() => !Get<bool>(form, "downloadInProgress") && codes.All(c => Row(form, c).Action != Properties.frmModDownloader.ActionInstalling && Row(form, c).Action != Properties.frmModDownloader.ActionUpdating));
            });
        }

        [Fact]
        public void Downloader_ListsInstall_InstallsBothMods_AndASecondLookShowsThemInstalled()
        {
            using frmModDownloader form = OpenSamplePack();
            Assert.Equal(Properties.frmModDownloader.ActionInstall, Row(form, "sample_trucks").Action);
            Assert.Equal(Properties.frmModDownloader.ActionInstall, Row(form, "sample_map").Action);

            Click(form, "sample_trucks");
            // Yes is given here, and the sample_map_tmp_0 and sample_map_tmp_1 files are checked
            // below.
            Click(form, "sample_map", DialogResult.Yes);
            Assert.Equal(Properties.frmModDownloader.ActionUpdated, Row(form, "sample_trucks").Action);
            Assert.Equal(Properties.frmModDownloader.ActionUpdated, Row(form, "sample_map").Action);
            // A single-file mod is named code-version; each part of a multi-part mod is
            // code-part-version. For example, part 1 of sample_map at 1.0 is sample_map-1-1.0.scs.
            foreach (string file in new[] { "sample_trucks-1.0", "sample_map-0-1.0", "sample_map-1-1.0", "sample_map_tmp_0", "sample_map_tmp_1" })
                Assert.True(File.Exists(Path.Combine(ModDir, file + ".scs")), file);
            Assert.StartsWith("Stand-in mod file: sample map part 1", File.ReadAllText(Path.Combine(ModDir, "sample_map-1-1.0.scs")));

            // Updating from an older version replaces the TruckersMP copies already there.
            File.Delete(Path.Combine(ModDir, "sample_map-0-1.0.scs"));
            File.Delete(Path.Combine(ModDir, "sample_map-1-1.0.scs"));
            // With part 0 gone and part 1 at 0.9, the mod shows Update.
            File.WriteAllText(Path.Combine(ModDir, "sample_map-1-0.9.scs"), "old");
            SelectPack(form);
            Assert.Equal(Properties.frmModDownloader.ActionUpdate, Row(form, "sample_map").Action);
            Click(form, "sample_map", DialogResult.Yes);
            Assert.Equal(Properties.frmModDownloader.ActionUpdated, Row(form, "sample_map").Action);
            Assert.False(File.Exists(Path.Combine(ModDir, "sample_map-1-0.9.scs")));

            SelectPack(form);
            Assert.Equal(Properties.frmModDownloader.ActionUpdated, Row(form, "sample_trucks").Action);
            Assert.Equal(Properties.frmModDownloader.ActionUpdated, Row(form, "sample_map").Action);
        }

        [Fact]
        public void Downloader_OlderInstalledVersionShowsUpdate_AndUpdateReplacesIt()
        {
            // A private pack of two multi-part mods; the second's one part is the sample trucks' archive.
            WebServicesHost.Post("test/add/mods", "{\"ModCode\":\"sample_roads\",\"ModName\":\"Sample roads\",\"ModVersion\":\"1.0\",\"IsSingleFile\":false,\"PrivateMod\":false,\"ModLastModified\":\"2024-01-10T00:00:00\",\"ModFiles\":[{\"FilePart\":0,\"Archive\":\"sample_trucks-1.0.zip\"}]}");
            WebServicesHost.Post("test/add/packages", "{\"ModPackageCode\":\"ets2_roads\",\"ModPackageName\":\"Road pack\",\"Game\":\"ETS2\",\"GameName\":\"Euro Truck Simulator 2\",\"PrivatePackage\":true,\"Mods\":[{\"ModCode\":\"sample_map\"},{\"ModCode\":\"sample_roads\"}]}");
            using frmModDownloader form = OpenSamplePack(new UserInformation { IsVTLogVtcMember = true, VtcAcceptationDate = DateTime.Now.AddDays(-100) });
            Click(form, "sample_trucks");
            // Renaming the file to 0.9 makes the installed copy older than the catalogue's 1.0.
            File.Move(Path.Combine(ModDir, "sample_trucks-1.0.scs"), Path.Combine(ModDir, "sample_trucks-0.9.scs"));
            SelectPack(form);
            Assert.Equal(Properties.frmModDownloader.ActionUpdate, Row(form, "sample_trucks").Action);

            Click(form, "sample_trucks");
            Assert.Equal(Properties.frmModDownloader.ActionUpdated, Row(form, "sample_trucks").Action);
            Assert.False(File.Exists(Path.Combine(ModDir, "sample_trucks-0.9.scs")));
            Assert.True(File.Exists(Path.Combine(ModDir, "sample_trucks-1.0.scs")));

            // Two multi-part mods updated in turn, both from the files already in the mod folder.
            Click(form, "sample_map");
            // After these renames, sample_roads' only part is the former sample_trucks file and
            // both sample_map parts are at 0.9.
            foreach (var (from, to) in new[] { ("sample_trucks-1.0", "sample_roads-0-0.9"), ("sample_map-0-1.0", "sample_map-0-0.9"), ("sample_map-1-1.0", "sample_map-1-0.9") })
                File.Move(Path.Combine(ModDir, from + ".scs"), Path.Combine(ModDir, to + ".scs"));
            SelectPack(form, Ets2, "Road pack");
            Click(form, "sample_map");
            Click(form, "sample_roads");
            Assert.Equal(Properties.frmModDownloader.ActionUpdated, Row(form, "sample_map").Action);
            Assert.Equal(Properties.frmModDownloader.ActionUpdated, Row(form, "sample_roads").Action);
        }

        [Fact]
        public void Downloader_RefusesACorruptArchiveOrFile()
        {
            using frmModDownloader form = OpenSamplePack();
            WebServicesHost.Post("test/add/corrupt_archives", "{\"Archive\":\"sample_trucks-1.0.zip\"}");
            List<string> boxes = Click(form, "sample_trucks");
            Assert.Contains(boxes, b => b.Contains(Properties.frmModDownloader.ErrorDownloadedFileCorrupt));
            Assert.Equal(Properties.frmModDownloader.ActionInstall, Row(form, "sample_trucks").Action);
            // A refused archive must leave nothing in the mod folder.
            Assert.Empty(Directory.GetFiles(ModDir));

            // An archive that unpacks to a file failing its hash (a single file, and a multi-part mod's
            // second part), in one queue: both mods go back to Install and the queue ends.
            string part1 = Row(form, "sample_map").ModFiles[1].FileSHA256;
            // A hash of "0" never matches, so both files fail the check after unpacking.
            Row(form, "sample_trucks").ModFileSHA256 = Row(form, "sample_map").ModFiles[1].FileSHA256 = "0";
            Click(form, "sample_map", DialogResult.No, "sample_trucks");
            Assert.Equal(Properties.frmModDownloader.ActionInstall, Row(form, "sample_trucks").Action);
            Assert.Equal(Properties.frmModDownloader.ActionInstall, Row(form, "sample_map").Action);
            // The failure also ends the queue, so no download is left in progress.
            Assert.False(Get<bool>(form, "downloadInProgress"));

            // Installing it again, its good part kept as found (No) where it already is.
            Row(form, "sample_map").ModFiles[1].FileSHA256 = part1;
            Click(form, "sample_map");
            Assert.Equal(Properties.frmModDownloader.ActionUpdated, Row(form, "sample_map").Action);
            // Part 0 keeps the content already found in the folder.
            Assert.StartsWith("Stand-in mod file: sample map part 0", File.ReadAllText(Path.Combine(ModDir, "sample_map-0-1.0.scs")));
        }

        [Fact]
        public void Downloader_BlocksAPrivatePackageForANewVtcMember()
        {
            using frmModDownloader form = OpenSamplePack(new UserInformation { IsVTLogVtcMember = true, VtcAcceptationDate = DateTime.Now.AddDays(-10).AddMinutes(-1) });
            SelectPack(form, Ets2, "Company pack");
            Assert.Equal($"{Properties.frmModDownloader.ActionBlocked} ({Properties.frmModDownloader.ActionDays} 10)", Row(form, "company_trucks").Action);
            Click(form, "company_trucks");
            // Clicking a blocked row starts no download.
            Assert.False(Get<bool>(form, "downloadInProgress"));
            Assert.StartsWith(Properties.frmModDownloader.ActionBlocked, Row(form, "company_trucks").Action);
        }

        [Fact]
        public void Downloader_FilterShowsOnlyPendingMods()
        {
            using frmModDownloader form = OpenSamplePack();
            Click(form, "sample_trucks");
            Get<CheckBox>(form, "chkFilterCheckForUpdates").Checked = true;
            // With the filter on, only mods not yet installed or updated are listed, and that list
            // becomes the grid's data source.
            Assert.Equal(new[] { "sample_map" }, Get<List<ModInfo>>(form, "filteredMods").Select(m => m.ModCode));
            Assert.Same(Get<List<ModInfo>>(form, "filteredMods"), Get<BindingSource>(form, "bindingSource").DataSource);
        }

        [Fact]
        public void Downloader_ClosingDuringADownloadAsks()
        {
            using frmModDownloader form = OpenSamplePack();
            // The flag and downloader are set directly so that Close takes the in-progress path.
            Set(form, "downloadInProgress", true);
            Set(form, "httpDownloader", new AltoHttp.HttpDownloader("http://127.0.0.1:1/", root));
            // No keeps the form open; Yes closes it.
            Answer(DialogResult.No, form.Close);
            Assert.True(form.Visible);
            Answer(DialogResult.Yes, form.Close);
            Assert.False(form.Visible);
        }

        [Fact]
        public void Downloader_CopiesAPlainPackagesActivationCode()
        {
            using frmModDownloader form = OpenSamplePack();
            // The ATS Base pack has a single activation code, which is copied directly.
            SelectPack(form, "American Truck Simulator", "Base pack");
            Answer(DialogResult.OK, () => Call(form, "btnGenerateCodeModDownloader_Click", null, EventArgs.Empty));
            Assert.Equal("ATS-BASE-CODE", Clipboard.GetText());
        }

        [Fact]
        public void ActivationCodeDialog_CopiesTheTruckersMPCode()
        {
            using frmModDownloaderActivationCode dialog = new frmModDownloaderActivationCode("Sample pack", "SAMPLE-PACK-CODE", "SAMPLE-PACK-TMP-CODE");
            List<string> boxes = Answer(DialogResult.OK, () => Call(dialog, "OnBtnCopyUserOrgPassClick", null, EventArgs.Empty));
            Assert.Equal("SAMPLE-PACK-TMP-CODE", Clipboard.GetText());
            // The message names the pack between « and ».
            Assert.Contains(boxes, b => b.Contains("«Sample pack»"));
        }

        [Fact]
        public void StandaloneMapDialog_UnpacksTheCleanProfileIntoTheProfilesFolder()
        {
            // Start returns the host's base URL.
            string url = WebServicesHost.Start() + "profiles/files/clean_profile.zip";
            PostToThisThread();
            using frmModDownloaderStandaloneMap dialog = new frmModDownloaderStandaloneMap(Ets2, "Sample pack", "SAMPLE-PACK-CODE", url);
            string profile = Path.Combine(root, Ets2, "profiles", "5374616E64616C6F6E65", "profile.sii");
            List<string> boxes = Answer(DialogResult.Yes, () =>
            {
                Call(dialog, "OnBtnDownloadMapPackageClick", null, EventArgs.Empty);
                // Also waiting for the downloaded zip to disappear means the unpack has finished
                // and the download was removed.
                Wait(() => File.Exists(profile) && !File.Exists(Get<AltoHttp.HttpDownloader>(dialog, "standaloneMapDownloader").FullFileName));
            });
            Assert.Contains("user_profile", File.ReadAllText(profile));
        }

        frmModManager OpenModManager(out string profileFile)
        {
            string profileDir = Path.Combine(root, Ets2, "profiles", "4D79");
            Directory.CreateDirectory(profileDir);
            profileFile = Path.Combine(profileDir, "profile.sii");
            // other_mod is not in the catalogue. The cached_stats line after the list must still
            // follow it after a rewrite.
            File.WriteAllText(profileFile, "SiiNunit\n{\nuser_profile : _nameless.1 {\n profile_name: My\n active_mods: 3\n active_mods[0]: \"sample_trucks-1.0|Sample trucks\"\n active_mods[1]: \"sample_map-0-1.0|Sample map\"\n active_mods[2]: \"other_mod|Other\"\n cached_stats: 0\n}\n\n}\n");
            PostToThisThread();
            frmModManager form = new frmModManager(new SelectedGame { GameName = Ets2, GameHomeDirPath = Path.Combine(root, Ets2) }, new GameProfilesData { ProfileName = "My", ProfileSelectedPath = profileDir });
            form.Show();
            // modList is filled once the catalogue lookup has finished.
            Assert.True(Wait(() => Get<List<CatalogMod>>(form, "modList")?.FirstOrDefault()?.ModCode == "sample_trucks"));
            return form;
        }

        [Fact]
        public void ModManager_ListsTheProfilesActiveMods_AndCopiesTheListAsACode()
        {
            using frmModManager form = OpenModManager(out _);
            Assert.Equal(new[] { "sample_trucks", "sample_map", "other_mod" }, Get<List<CatalogMod>>(form, "modList").Select(m => m.ModCode));
            Assert.Equal(3, Get<DataGridView>(form, "modManagerGrid").Rows.Count);

            Answer(DialogResult.OK, () => Call(form, "CopyModListActive"));
            string code = Encoding.UTF8.GetString(Convert.FromBase64String(Clipboard.GetText()));
            List<CatalogMod> list = Get<List<CatalogMod>>(form, "modList");
            // The code is Base64 of UTF-8 text: "ModManager", the game name, then one
            // "id|code|name" line per mod. Catalogue mods carry their IdMod; other_mod carries 3.
            Assert.Equal($"ModManager\n{Ets2}\n{list[0].IdMod}|sample_trucks|Sample trucks\n{list[1].IdMod}|sample_map|Sample map\n3|other_mod|Other\n", code.Replace("\r", ""));
        }

        [Fact]
        public void ModManager_RemoveAndSaveLeavesTwoModsInTheProfileFile()
        {
            using frmModManager form = OpenModManager(out string profileFile);
            DataGridView grid = Get<DataGridView>(form, "modManagerGrid");
            // A click on the ActivationCode column's cell for row 2 removes other_mod from the
            // list.
            Call(form, "OnModManagerGridColumnHeaderCellClick", grid, new DataGridViewCellEventArgs(grid.Columns["ActivationCode"].Index, 2));
            Call(form, "OnBtnSaveActiveClick", null, EventArgs.Empty);
            string text = File.ReadAllText(profileFile);
            // The count is rewritten from 3 to 2 and cached_stats stays straight after the last
            // entry.
            Assert.Contains(" active_mods: 2\n active_mods[0]: \"sample_trucks-1.0|Sample trucks\"\n active_mods[1]: \"sample_map-0-1.0|Sample map\"\n cached_stats: 0", text.Replace("\r", ""));
            Assert.Equal(2, Game.ModManagement.ProfileService.ReadActiveMods(Path.GetDirectoryName(profileFile)).Count);
        }

        [Fact]
        public void ModManager_ClosingWithUnsavedChangesAsks_AndYesSaves()
        {
            using frmModManager form = OpenModManager(out string profileFile);
            DataGridView grid = Get<DataGridView>(form, "modManagerGrid");
            Call(form, "OnModManagerGridColumnHeaderCellClick", grid, new DataGridViewCellEventArgs(grid.Columns["ActivationCode"].Index, 0));
            // Cancel shows one box and keeps the form open with its changes.
            Assert.Single(Answer(DialogResult.Cancel, form.Close));
            Assert.True(form.Visible);
            Answer(DialogResult.Yes, form.Close);
            Assert.False(form.Visible);
            // Yes saves before closing; removing row 0 moves sample_map to index 0.
            Assert.Contains(" active_mods: 2\n active_mods[0]: \"sample_map-0-1.0|Sample map\"", File.ReadAllText(profileFile).Replace("\r", ""));
        }

        [Fact]
        public void ModManager_DownloadFetchesTheMissingMods()
        {
            using frmModManager form = OpenModManager(out _);
            Call(form, "OnBtnDownloadClick", null, EventArgs.Empty);
            // The download fetches the parts missing from the mod folder. The button is enabled
            // again only once the whole run has ended.
            Assert.True(Wait(() => Get<Button>(form, "btnDownload").Enabled && File.Exists(Path.Combine(ModDir, "sample_map-1-1.0.scs"))));
            Assert.True(File.Exists(Path.Combine(ModDir, "sample_trucks-1.0.scs")));
            Assert.Equal("2/2", Get<NovaLabel>(form, "lblDownloaded").Text);
        }
    }
}
