using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyteZa;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>
    /// The web calls of the start-up checks, updater and uploads; every address starts with
    /// Settings.WebServicesUrl.
    /// </summary>
    internal static class StartupWeb
    {
        /// <summary>The program's one shared client (ContentSync's ApiSession).</summary>
        private static HttpClient client
        {
            get
            {
                if (ContentSync.ApiSession.ApiClient == null) ContentSync.ApiSession.InitializeApiClient();
                return ContentSync.ApiSession.ApiClient;
            }
        }

        internal static string Address(string path) => Settings.Default.WebServicesUrl + path;

        /// <summary>Gets a JSON reply; null when the service answers 404.</summary>
        internal static async Task<JToken> GetJsonAsync(string path)
        {
            using (HttpResponseMessage response = await client.GetAsync(Address(path)).ConfigureAwait(false))
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return null;
                }

                response.EnsureSuccessStatusCode();
                return JToken.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        /// <summary>Uploads the files in one request (JSON, contents in base64); true when the service accepts them.</summary>
        internal static async Task<bool> UploadFilesAsync(string path, string[] files, IProgress<int> progress = null)
        {
            JObject upload = new JObject
            {
                ["steamId"] = Settings.Default.SteamId ?? string.Empty,
                ["files"] = new JArray(files.Select(f => new JObject { ["name"] = Path.GetFileName(f), ["content"] = Convert.ToBase64String(File.ReadAllBytes(f)) })),
            };
            progress?.Report(50);
            using (StringContent content = new StringContent(upload.ToString(Formatting.None), System.Text.Encoding.UTF8, "application/json"))
            using (HttpResponseMessage response = await client.PostAsync(Address(path), content).ConfigureAwait(false))
            {
                progress?.Report(100);
                return response.IsSuccessStatusCode;
            }
        }
    }
}

namespace Models.TruckersMP
{
    using ContentSync;
    using Models;

    /// <summary>TruckersMP player lookup (ContentSync's ProfileService).</summary>
    public static class TruckersMppUser
    {
        /// <summary>The player with this Steam id, or null when TruckersMP has none.</summary>
        public static async Task<UserProfile> GetTruckersMpClanMembersAllControlAsync(string steamId)
        {
            UserProfile player = await Task.Run(() => new ProfileService().LookupProfile(steamId)).ConfigureAwait(false);
            if (player != null && player.Vtc == null)
            {
                player.Vtc = new VtcInfo();
            }

            return player;
        }
    }
}

namespace Models.Forms
{
    using ContentSync;
    using Models;

    /// <summary>Donations lookup (ContentSync's SteamProfileLookup, whose records are the donations).</summary>
    public static class EvneDorHelper
    {
        /// <summary>The donation of this Steam id, or null when there is none.</summary>
        public static Task<NovaDonation> GetDonorInformationAsync(string steamId)
        {
            return SteamProfileLookup.GetSteamUserAsync(steamId);
        }
    }
}

namespace Models.Forms.App
{
    /// <summary>Where the TruckersMP check writes its dated logs.</summary>
    public static class AppSettings
    {
        public static string LogFolderName => Path.Combine(ConstantValues.DataFolder, Settings.Default.LogFolderName) + Path.DirectorySeparatorChar;

        public static string LogFormat => ConstantBehavior.DateFileFormat;

        public static string LogFileExtension => ".log";
    }
}

namespace SyteZa.BusinessLogic
{
    public static partial class FrmSettingsMethods
    {
        /// <summary>Deletes the folder and everything in it.</summary>
        public static void DeleteBackUpDirectory(string directory) => Utils.DirectoryUtils.DeleteDirectory(directory);
    }

    public static partial class AppFormMethods
    {
        /// <summary>Uploads the backup files to the web app; true when it stored them.</summary>
        public static bool WebAppUploadBackUp(IProgress<int> progress, string[] files)
        {
            try
            {
                return StartupWeb.UploadFilesAsync(Settings.Default.BackupUploadPath, files, progress).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                AppLog.Write("ERROR", ex.Message);
                return false;
            }
        }
    }

}

namespace BusinessLogic
{
    using Models.Forms.App;

    public static partial class ApplicationUpdater
    {
        /// <summary>Uploads the TruckersMP check logs and deletes the ones uploaded.</summary>
        public static async Task LogInfoDeletionAsync()
        {
            try
            {
                string[] files = Directory.Exists(AppSettings.LogFolderName) ? Directory.GetFiles(AppSettings.LogFolderName) : new string[0];
                if (files.Length > 0 && await StartupWeb.UploadFilesAsync(Settings.Default.LogUploadPath, files).ConfigureAwait(false))
                {
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.Write("ERROR", ex.Message);
            }
        }
    }
}

namespace SyteZa.BusinessLogic.ExceptionHelpers
{
    /// <summary>A VTLog failure log that is uploaded to the web app.</summary>
    public class VTLogFileExceptionData
    {
        public string[] RelativeFilePath { get; set; }

        /// <summary>Uploads the log files.</summary>
        public async Task WriteAndUploadLogFileComments()
        {
            try
            {
                await StartupWeb.UploadFilesAsync(Settings.Default.LogUploadPath, RelativeFilePath.Where(File.Exists).ToArray()).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                AppLog.Write("ERROR", ex.Message);
            }
        }
    }
}
