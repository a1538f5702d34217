/*
 * Looks up Steam profile records over HTTP through the static ApiClient from ApiSession, creating
 * that client on first use. Each method builds a path from its argument with a Config method,
 * sends a GET, deserializes the JSON array and returns the first entry whose id field equals the
 * argument, or null when none does; a non-success status throws an Exception with the reason
 * phrase.
 */
using System.Threading.Tasks;
using System.Net.Http;
using System.Collections.Generic;
using System;
using Utils;
using Newtonsoft.Json;
using Models;
using static ContentSync.ApiSession;

namespace ContentSync
{
    public class SteamProfileLookup
    {
        #region REST API

        static readonly string apiPath = Strings.baseUri;

        /// <summary>
        /// Requests profiles for steamId and returns the entry whose SteamId equals it, or null if
        /// none matches.
        /// </summary>
        public static async Task<Steam> GetSteamUserAsync(string steamId)
        {
            try {
                string apiPathAdditional = Config.varSteamByID(steamId);

                if (ApiClient == null)
                    InitializeApiClient();

                using HttpResponseMessage response = await ApiClient.GetAsync(apiPathAdditional);

                if (response.IsSuccessStatusCode)
                {
                    string serialized = await response.Content.ReadAsStringAsync();
                    List<Steam> steamListTmp = JsonConvert.DeserializeObject<List<Steam>>(serialized);
                    // string.Equals here is ordinal and case-sensitive; an entry with a null
                    // SteamId reached before a match throws NullReferenceException.
                    return steamListTmp.Find(p => p.SteamId.Equals(steamId));
                }
                else { throw new Exception(response.ReasonPhrase); }
            }
            catch (Exception e) { throw e; }
        }

        public static async Task<SteamUser> GetSteamUserByIdAsync(string uid)
        {
            try 
            {
                // The path comes from varSteamByUname, while the result is matched against
                // Steam_id using the same uid value.
                string apiPathAdditional = Config.varSteamByUname(uid);

                if (ApiClient == null)
                    InitializeApiClient();

                using HttpResponseMessage response = await ApiClient.GetAsync(apiPathAdditional);

                if (response.IsSuccessStatusCode) {
                    string serialized = await response.Content.ReadAsStringAsync();
                    List<SteamUser> steamListTmp = JsonConvert.DeserializeObject<List<SteamUser>>(serialized);

                    // Compares Steam_id to uid with ==; returns null when no entry matches.
                    return steamListTmp.Find(p => p.Steam_id == uid);
                }
                else { throw new Exception(response.ReasonPhrase); }
            }
            catch (Exception e) { throw e; }
        }

        #endregion
    }
}
