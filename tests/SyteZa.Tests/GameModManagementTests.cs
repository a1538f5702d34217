using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Resources;
using Game.ModManagement;
using Models;
using SyteZa.Properties;
using Xunit;

namespace SyteZa.Tests
{
    public class GameModManagementTests : IDisposable
    {
        private const string ProfileSii = "SiiNunit\n{\nuser_profile : _nameless.1a2.b3c4 {\n map_path: \"/map/europe.mbd\"\n logo: \"logo_01\"\n company_name: \"Nord \\xc3\\x96l\"\n cached_experience: 750\n cached_distance: 1234\n active_mods: 2\n active_mods[0]: \"promods|ProMods\"\n active_mods[1]: \"unused|Unused\"\n}\n\n}\n";
        private const string InfoSii = "SiiNunit\n{\nsave_container : _nameless.1 {\n name: \"Berlin run\"\n dependencies: 2\n dependencies[0]: \"dlc|eut2_east|Going East!\"\n dependencies[1]: \"mod|promods|ProMods\"\n}\n\n}\n";
        private const string GameSii = "SiiNunit\n{\ncompany : company.volatile.posped.berlin {\n job_offer: 2\n job_offer[0]: _nameless.10\n job_offer[1]: _nameless.11\n}\nvehicle : _nameless.20 {\n license_plate: \"B AB 123\"\n}\n\n}\n";

        // A game folder with the profile "Driver" (folder name in hex), a save "1" and an empty save "2".
        private readonly string gameFolder = Path.Combine(Path.GetTempPath(), "A-" + Guid.NewGuid().ToString("N"));
        private readonly string profile;
        private readonly ProfileService service = new ProfileService();

        public GameModManagementTests()
        {
            profile = Path.Combine(gameFolder, "profiles", "447269766572");
            Directory.CreateDirectory(Path.Combine(profile, "save", "1"));
            Directory.CreateDirectory(Path.Combine(profile, "save", "2"));
            File.WriteAllText(Path.Combine(profile, "profile.sii"), ProfileSii);
            File.WriteAllText(Path.Combine(profile, "save", "1", "game.sii"), GameSii);
            File.WriteAllText(Path.Combine(profile, "save", "1", "info.sii"), InfoSii);
        }

        public void Dispose() => Directory.Delete(gameFolder, true);

        private int Level(ProfileData data, Func<string> key) => data.ProfileLevelData[key()];

        [Fact]
        public void UpdateExperience_AppliesTheLevelRule()
        {
            ProfileData data = service.UpdateExperience(new ProfileData(), new ExperienceInfo { ExperiencePoints = 750 }, Settings.Default.LoadString90);
            Assert.Equal(new[] { 2, 700, 1400 }, new[] { Level(data, StringTable.LoadString136), Level(data, StringTable.LoadString138), Level(data, StringTable.LoadString137) });

            // Past the table every level costs the last step: the other table ends at 103700, step 7300.
            data = service.UpdateExperience(data, new ExperienceInfo { ExperiencePoints = 103700 + 7300 }, "other");
            Assert.Equal(new[] { 31, 111000, 118300 }, new[] { Level(data, StringTable.LoadString136), Level(data, StringTable.LoadString138), Level(data, StringTable.LoadString137) });
        }

        [Fact]
        public void LoadDataTable_ListsProfilesAndSaves()
        {
            DataRow profileRow = service.LoadDataTable(gameFolder).Rows.Cast<DataRow>().Single();
            Assert.Equal("Driver", profileRow[ProfileService.NameColumn]);
            Assert.Equal(profile, profileRow[ProfileService.PathColumn]);

            DataRow saveRow = service.LoadDataTable(profile).Rows.Cast<DataRow>().Single();
            Assert.Equal("Berlin run", saveRow[ProfileService.NameColumn]);
            Assert.Null(service.LoadDataTable(Path.Combine(profile, "save")));
            Assert.Equal(Path.Combine(gameFolder, "x"), service.GetProfileFilePath("x", true, gameFolder));
        }

        [Fact]
        public void LoadProfileRecord_ReadsProfileSii()
        {
            ProfileData data = service.LoadProfileRecord(profile);
            Assert.Equal(("/map/europe.mbd", "logo_01", "Nord Öl", 750, 1234, 2), (data.MapPath, data.CompanyLogo, data.CompanyName, data.CachedExperiencePoints, data.CachedDistance, data.ActiveModsQuantity));
            Assert.Equal("promods,unused", string.Join(",", data.ActiveModsList.Select(m => m.DependencyName)));
            Assert.True(service.ProfileExists(profile));
            Assert.False(service.ProfileExists(gameFolder));
            Assert.True(service.HasFile(profile, "save/1", "info.sii"));
            Assert.False(service.HasFile(profile, "save/2", "game.sii"));
        }

        [Fact]
        public void LoadCompanyAndImage_ReadTheSaveFolder()
        {
            string save = Path.Combine(profile, "save", "1");
            Assert.Equal(2, service.LoadCompany(save, "posped.berlin").JobOffers.Count);
            Assert.Null(service.LoadCompany(save, "tree_et.berlin"));

            new Bitmap(3, 2).Save(Path.Combine(save, "preview.png"));
            Assert.Equal(new Size(3, 2), service.LoadImage(save, "preview.png").Size);
            Assert.Null(service.LoadImage(save, "none.png"));
        }

        [Fact]
        public void ValidateRecord_TellsTextSiiFromEncrypted()
        {
            Assert.True(service.ValidateRecord(service.LoadJobOffer(profile, "profile.sii")));
            File.WriteAllText(Path.Combine(profile, "save", "1", "game.sii"), "ScsC\u0001\u0002");
            Assert.False(service.ValidateRecord(service.LoadJobOffer(Path.Combine(profile, "save", "1"), "game.sii")));
            Assert.Null(service.LoadJobOffer(profile, "none.sii"));
        }

        [Fact]
        public void SaveJobOffers_RenamesSaves()
        {
            List<SaveGameName> names = service.LoadJobOffers(profile);
            Assert.Equal("1:Berlin run", string.Join(",", names.Select(n => n.FolderName + ":" + n.Name)));

            names[0].Name = "Łódź";
            Assert.True(service.SaveJobOffers(profile, names));
            Assert.Contains(" name: \"\\xc5\\x81\\xc3\\xb3d\\xc5\\xba\"", File.ReadAllLines(Path.Combine(profile, "save", "1", "info.sii")));
            Assert.Equal("Łódź", service.LoadJobOffers(profile)[0].Name);
        }

        [Fact]
        public void SaveEntries_WritesTheProfileDatabase()
        {
            GameProfilesData context = new GameProfilesData { ProfileName = "Driver", ProfileSelectedPath = profile, ProfileDataBasePath = Path.Combine(gameFolder, "db", "profile.db") };
            Assert.False(service.ValidateEntry(service.LoadTable(gameFolder, "db/profile.db")));

            Assert.True(service.SaveEntries(context, new SelectedGame { GameCode = "ETS2", GameName = "Euro Truck Simulator 2" }));

            DataEntry entry = service.LoadTable(Path.Combine(gameFolder, "db"), "profile.db");
            Assert.True(service.ValidateEntry(entry));
            Assert.Equal("ETS2|Driver", string.Join(";", entry.Data.Tables["Profiles"].Rows.Cast<DataRow>().Select(r => r["GameCode"] + "|" + r["ProfileName"])));
            // The same file is the map tool's routes database.
            Assert.Empty(new SyteZa.Common.DatabaseRoutes { DatabasePath = context.ProfileDataBasePath }.LoadCities());
        }

        [Fact]
        public void ProfileLoader_LoadsAndSavesProfileSii()
        {
            ProfileLoader loader = new ProfileLoader();
            ProfileDocument document = loader.LoadProfile(Path.Combine(gameFolder, "profiles"), "Driver");
            Assert.Contains(" cached_distance: 1234", document.Lines);

            document.Lines[document.Lines.IndexOf(" cached_distance: 1234")] = " cached_distance: 99";
            Assert.True(loader.SaveProfile(document));
            Assert.Equal(99, service.LoadProfileRecord(profile).CachedDistance);
            Assert.Null(loader.LoadProfile(Path.Combine(gameFolder, "profiles"), "Nobody"));
        }

        [Fact]
        public void UpdateProfile_CleansEmptySavesAndWritesTheDatabase()
        {
            string dataBase = Path.Combine(gameFolder, "profile.db");
            Settings.Default.GameModManagementLogFile = Path.Combine(gameFolder, "log.txt");
            Dictionary<string, string> names = new Dictionary<string, string> { { "1", "Berlin run" }, { "2", "" } };
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            List<int> progress = new List<int>();
            worker.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);

            new ProfileUpdater().UpdateProfile(new ProfileSource { ProfilePath = profile }, new GameInfo { GameCode = "ETS2", GameName = "ETS 2" }, new SelectedGame { GameCode = "ETS2" }, new GameProfilesData { ProfileSelectedPath = profile, ProfileDataBasePath = dataBase }, worker, names);

            Assert.False(Directory.Exists(Path.Combine(profile, "save", "2")));
            Assert.Equal(new[] { "1" }, names.Keys);
            Assert.Equal(new[] { 0, 25, 50, 100 }, progress);
            DataSet data = service.LoadTable(gameFolder, "profile.db").Data;
            string Rows(string table) => string.Join(";", data.Tables[table].Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            Assert.Equal("promods|ProMods", Rows("Mods"));
            Assert.Equal("1|_nameless.20|B AB 123", Rows("LicensePlates"));
            Assert.Equal("1|Berlin run", Rows("SaveGameNames"));
            Assert.Equal("1|Berlin run|promods", Rows("Saves"));
            Assert.Equal("posped.berlin|2", Rows("Companies"));
            Assert.Equal("eut2_east|Going East!", Rows("Dlcs"));
            Assert.Equal("ETS2|ETS 2", Rows("Games"));
            Assert.EndsWith("ETS2 447269766572: 1" + Environment.NewLine, File.ReadAllText(Settings.Default.GameModManagementLogFile));
        }

        [Fact]
        public async Task JobOfferService_GivesAServerTime()
        {
            Assert.InRange(await new JobOfferService().GetServerTimeAsync(), new DateTime(2000, 1, 1), DateTime.Now);
        }

        [Fact]
        public void ApplicationRestarter_MatchesFindsAndStaysSingle()
        {
            ApplicationRestarter restarter = new ApplicationRestarter();
            Assert.True(restarter.MatchesPattern("SyteZa.exe"));
            Assert.False(restarter.MatchesPattern("other.exe"));

            Panel panel = new Panel { Name = "panel" };
            panel.Controls.Add(new Button { Name = "btnOk" });
            panel.Controls.Add(new Label { Name = "lbl" });
            Form form = new Form { Name = "form" };
            form.Controls.Add(panel);
            form.Controls.Add(new TextBox { Name = "txt" });
            Assert.Equal("btnOk", restarter.FindControlByName(form, "btnOk").Name);
            Assert.Same(form, restarter.FindControlByName(form, "form"));
            Assert.Null(restarter.FindControlByName(form, "none"));
            // A container with a single child is searched too.
            Panel single = new Panel { Name = "single" };
            single.Controls.Add(new Button { Name = "btnOnly" });
            Assert.Equal("btnOnly", restarter.FindControlByName(single, "btnOnly").Name);

            // The only instance is not relaunched.
            restarter.RestartElevated();
        }
    }
}
