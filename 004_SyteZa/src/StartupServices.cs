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
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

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

        /// <summary>Uploads the files in one multipart request; true when the service accepts them.</summary>
        internal static async Task<bool> UploadFilesAsync(string path, string[] files, IProgress<int> progress = null)
        {
            using (MultipartFormDataContent content = new MultipartFormDataContent())
            {
                content.Add(new StringContent(Settings.Default.SteamId ?? string.Empty), "steamId");
                foreach (string file in files)
                {
                    content.Add(new ByteArrayContent(File.ReadAllBytes(file)), "files", Path.GetFileName(file));
                }

                progress?.Report(50);
                using (HttpResponseMessage response = await client.PostAsync(Address(path), content).ConfigureAwait(false))
                {
                    progress?.Report(100);
                    return response.IsSuccessStatusCode;
                }
            }
        }
    }
}

namespace Models.TruckersMP
{
    using Models;

    /// <summary>TruckersMP player lookup.</summary>
    public static class TruckersMppUser
    {
        /// <summary>The player with this Steam id, or null when TruckersMP has none.</summary>
        public static async Task<UserProfile> GetTruckersMpClanMembersAllControlAsync(string steamId)
        {
            JToken reply = await StartupWeb.GetJsonAsync(Settings.Default.TruckersMpPlayerPath + Uri.EscapeDataString(steamId ?? string.Empty)).ConfigureAwait(false);
            if (reply == null || reply.Value<bool>("error") || reply["response"] == null || reply["response"].Type != JTokenType.Object)
            {
                return null;
            }

            UserProfile player = reply["response"].ToObject<UserProfile>();
            player.Vtc = player.Vtc ?? new VtcInfo();
            return player;
        }
    }
}

namespace Models.Forms
{
    using Models;

    /// <summary>Donations lookup.</summary>
    public static class EvneDorHelper
    {
        /// <summary>The latest donation of this Steam id, or null when there is none.</summary>
        public static async Task<NovaDonation> GetDonorInformationAsync(string steamId)
        {
            JToken reply = await StartupWeb.GetJsonAsync(Settings.Default.DonationsPath + Uri.EscapeDataString(steamId ?? string.Empty)).ConfigureAwait(false);
            EvneDorData data = reply?.ToObject<EvneDorData>();
            return data?.Donations?.Where(d => d.SteamId == steamId).OrderByDescending(d => DateTime.Parse(d.DonationDate)).FirstOrDefault();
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
        public static void DeleteBackUpDirectory(string directory)
        {
            if (Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }
        }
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
