using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace ContentSync
{
    public partial class ProfileService
    {
        /// <summary>
        /// Looks up the player profile of steamId; null when the lookup fails or finds no player.
        /// </summary>
        ProfileInfo iq(string steamId) => DownloadProfileAsync(steamId).GetAwaiter().GetResult().Response;

        /// <summary>
        /// True when the JSON answer of url has the value val2 at the path val1 (e.g. "response.banned").
        /// </summary>
        bool io(string url, string val1, string val2)
        {
            string json = io(url);
            return json != null && (string)JObject.Parse(json).SelectToken(val1) == val2;
        }

        string io(string url)
        {
            if (ApiSession.ApiClient == null) ApiSession.InitializeApiClient();
            using HttpResponseMessage response = ApiSession.ApiClient.GetAsync(url).GetAwaiter().GetResult();
            return response.IsSuccessStatusCode ? response.Content.ReadAsStringAsync().GetAwaiter().GetResult() : null;
        }
    }
}
