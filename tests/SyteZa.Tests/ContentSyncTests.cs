using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ContentSync;
using Models;
using Xunit;

namespace SyteZa.Tests
{
    public class ContentSyncTests
    {
        static object Scalar(string connectionString, string sql)
        {
            using SQLiteConnection connection = new SQLiteConnection(connectionString);
            connection.Open();
            using SQLiteCommand command = new SQLiteCommand(sql, connection);
            return command.ExecuteScalar();
        }

        [Fact]
        public void EncryptedDatabaseHasSchemaAndRowsAndNeedsItsPassword()
        {
            string db = Path.Combine(Path.GetTempPath(), "B-" + Guid.NewGuid().ToString("N") + ".db");
            DatabaseBuilder.CreateEncryptedDatabase(db, "server-7", "c0de", new Version(1, 4, 2));
            string open = Utils.Strings.connectionString + db + ";Password=" + Utils.Strings.line2;

            Assert.Equal(31L, Scalar(open, "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'mods_index%'"));
            Assert.Equal("c0de|1.4.2|server-7", Scalar(open, "SELECT code || '|' || version || '|' || servname FROM steam"));
            Assert.Equal("c0de", Scalar(open, "SELECT code FROM mods"));
            Scalar(open, "INSERT INTO mods_index (code) VALUES ('winter roads')");
            Assert.Equal("winter roads", Scalar(open, "SELECT code FROM mods_index WHERE mods_index MATCH 'winter'"));
            Assert.ThrowsAny<Exception>(() => Scalar(Utils.Strings.connectionString + db, "SELECT count(*) FROM sqlite_master"));
            Assert.ThrowsAny<Exception>(() => Scalar(Utils.Strings.connectionString + db + ";Password=wrong", "SELECT count(*) FROM sqlite_master"));
        }

        [Fact]
        public void WorkbookTablesAreReadFromTheBundledFile()
        {
            string appPath = AppDomain.CurrentDomain.BaseDirectory;

            Assert.Equal("Games", new ExcelWorkbook().GetTableNames(Path.Combine(appPath, Utils.Strings.workbookName)).First());
            var games = ExcelWorkbook.GetTable(appPath, "Games", false).Rows.Cast<System.Data.DataRow>().ToDictionary(r => (string)r[0], r => (string)r[1]);
            Assert.Equal("American Truck Simulator", games["ATS"]);
            Assert.Null(ExcelWorkbook.GetTable(appPath, "NoSuchSheet", false));
            Assert.Null(ExcelWorkbook.GetTable(Path.GetTempPath(), "Games", false));
        }

        [Fact]
        public async Task ModServerAnswersTimeModsAndPackages()
        {
            WebServicesHost.Start();
            string code = "b-" + Guid.NewGuid().ToString("N");
            WebServicesHost.Post("test/add/mods", "{\"ModCode\":\"" + code + "-old\",\"ModVersion\":\"3.1.0\",\"PrivateMod\":false,\"ModLastModified\":\"2020-05-01T00:00:00\"}");
            WebServicesHost.Post("test/add/mods", "{\"ModCode\":\"" + code + "-private\",\"PrivateMod\":true,\"ModLastModified\":\"2020-05-01T00:00:00\"}");
            WebServicesHost.Post("test/add/mods", "{\"ModCode\":\"" + code + "-new\",\"PrivateMod\":false,\"ModLastModified\":\"2020-07-01T00:00:00\"}");
            ModServiceClient client = new ModServiceClient();

            Assert.InRange(await client.GetServerTimeAsync(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            List<ModInfo> publicMods = await client.GetModListAsync(false, new DateTime(2020, 6, 1), DateTime.Now);
            Assert.Equal(new[] { code + "-old" }, publicMods.Select(m => m.ModCode).Where(c => c.StartsWith(code)));
            Assert.Equal(new Version(3, 1, 0), publicMods.Single(m => m.ModCode == code + "-old").ModVersion);
            List<ModInfo> allMods = await client.GetModListAsync(true, new DateTime(2020, 6, 1), DateTime.Now);
            Assert.Equal(new[] { code + "-old", code + "-private" }, allMods.Select(m => m.ModCode).Where(c => c.StartsWith(code)));
            // A machine whose culture writes the day first asks for the same mods.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            Task<List<ModInfo>> dayFirst = client.GetModListAsync(false, new DateTime(2020, 6, 1), DateTime.Now);
            CultureInfo.CurrentCulture = culture;
            Assert.Equal(new[] { code + "-old" }, (await dayFirst).Select(m => m.ModCode).Where(c => c.StartsWith(code)));

            List<ModPackage> packages = await client.GetPackageListAsync("ATS", false, DateTime.Now, DateTime.Now);
            Assert.Equal("ats_base", packages.Single().ModPackageCode);
            Assert.Equal("Winter roads", packages.Single().Mods.Single().ModName);
            Assert.Equal(new[] { "ets2_sample", "ats_base" }, (await client.GetPackageListAsync("", false, DateTime.Now, DateTime.Now)).Select(p => p.ModPackageCode));
            WebServicesHost.Post("test/fail", "api/packages?game=" + code);
            await Assert.ThrowsAnyAsync<Exception>(() => client.GetPackageListAsync(code, false, DateTime.Now, DateTime.Now));
        }

        [Fact]
        public void DependenciesAndVersionAreCompared()
        {
            SaveFile save = new SaveFile { OriginalDependenciesList = new List<string> { "a", "b" }, ActualDependenciesList = new List<string> { "b", "a" } };
            Assert.True(ModValidator.HasMatchingDependencies(save));
            save.ActualDependenciesList = new List<string> { "a", "c" };
            Assert.False(ModValidator.HasMatchingDependencies(save));
        }

        [Fact]
        public async Task SteamPlayerAndProfileAreFoundById()
        {
            WebServicesHost.Start();

            Assert.Equal("Second Driver", (await PlayerLookup.FindPlayerAsync("76561197960265730")).PersonaName);
            Assert.Null(await PlayerLookup.FindPlayerAsync("76561190000009999"));

            ProfileService profiles = new ProfileService();
            Assert.Equal("Stand-in Driver", (await profiles.FetchProfileAsync("76561197960265729")).Response.Name);
            Assert.Null((await profiles.FetchProfileAsync("76561190000009999")).Response);
            UserProfile profile = profiles.LookupProfile("76561197960265729");
            Assert.Equal(101, profile.Id);
            Assert.False(profile.Vtc.InVTC);
            Assert.Null(profiles.LookupProfile("76561190000009999"));
            Assert.True(profiles.CheckProfile(Utils.Strings.baseUri + "api/player/76561197960265729", "response.banned", "False"));
        }

        [Fact]
        public async Task GroupMembersAreFoundOnlyOnceSet()
        {
            WebServicesHost.Start();
            string steamId = "7656" + DateTime.Now.Ticks;

            Assert.Null(await GroupMemberScraper.FetchMemberAsync(steamId));
            WebServicesHost.Post("test/add/members", "{\"steam_id\":\"" + steamId + "\",\"username\":\"Ana & Co\",\"role\":\"Driver\",\"member_since\":\"2024-03-01\",\"vtc_id\":5719}");

            MemberDetails member = await GroupMemberScraper.FetchMemberAsync(steamId);
            Assert.Equal(5719, member.Vtc_id);
            Assert.Equal(new DateTime(2024, 3, 1), member.Member_since);
            Assert.Equal("Ana & Co", (await GroupMemberScraper.FetchMembersAsync()).Single(m => m.Steam_id == steamId).Username);
            MemberDetails scraped = GroupMemberScraper.ScrapeMembers().Single(m => m.Steam_id == steamId);
            Assert.Equal("Ana & Co", scraped.Username);
            Assert.Equal(new DateTime(2024, 3, 1), scraped.Member_since);
            WebServicesHost.Post("test/fail", "vtlog/api/vtc/");
            await Assert.ThrowsAnyAsync<Exception>(() => GroupMemberScraper.FetchMembersAsync());
        }

        [Fact]
        public async Task SteamUsersAreFoundOnTheModServer()
        {
            WebServicesHost.Start();
            string steamId = "7657" + DateTime.Now.Ticks;

            Assert.Null(await SteamProfileLookup.GetSteamUserAsync(steamId));
            WebServicesHost.Post("test/add/donations", "{\"SteamId\":\"" + steamId + "\",\"UserName\":\"Ana\"}");
            WebServicesHost.Post("test/add/donor_users", "{\"Steam_id\":\"" + steamId + "\",\"Username\":\"Ana\",\"Vtc_id\":5719}");

            Assert.Equal("Ana", (await SteamProfileLookup.GetSteamUserAsync(steamId)).UserName);
            Assert.Equal(5719, (await SteamProfileLookup.GetSteamUserByIdAsync(steamId)).Vtc_id);
            WebServicesHost.Post("test/fail", "api/steam/byuname/" + steamId);
            await Assert.ThrowsAnyAsync<Exception>(() => SteamProfileLookup.GetSteamUserByIdAsync(steamId));
        }
    }
}
