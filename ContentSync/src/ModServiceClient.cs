/*
 * Fetches the server's last-change time and filtered lists of mods and packages over HTTP,
 * deserializing each JSON reply with Newtonsoft.Json. Every request follows one path: a URL is
 * built by a Config method and stored in requestUrl, the static ApiClient from ApiSession is
 * created on first use, a GET is sent, and a non-success status becomes an Exception holding only
 * the reason phrase. The two public list methods hand their arguments to private builders that
 * turn dates into invariant-culture text with one character substituted before it goes into the
 * URL.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Utils;
using Models;
using static ContentSync.ApiSession;

namespace ContentSync
{
    public class ModServiceClient
    {
        #region REST API

        /// <summary>
        /// requestUrl is instance state written on every call, so concurrent calls on one instance
        /// overwrite each other's URL.
        /// </summary>
        private protected string serverUrl = Strings.baseUri;

        private protected string requestUrl = string.Empty;

        /// <summary>
        /// Creates the shared client if needed and returns the dateTime field of the Rev object; a
        /// non-success status throws with the reason phrase.
        /// </summary>
        public async Task<DateTime> GetServerTimeAsync()
        {
            // Every catch in this class rethrows with throw e, so callers see the stack trace
            // reset to the rethrow rather than to the failing call.
            try
            {
                requestUrl = Config.varLastChangePacked;

                // The client is only built when missing; later calls on any instance reuse the
                // same static client.
                if (ApiClient == null)
                    InitializeApiClient();

                using HttpResponseMessage response = await ApiClient.GetAsync(requestUrl);

                // The response body is not read on failure, so the thrown message carries nothing
                // beyond the status reason phrase.
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.ReasonPhrase);

                string serialized = await response.Content.ReadAsStringAsync();

                // If the body is the JSON literal null, DeserializeObject returns null and reading
                // dateTime throws NullReferenceException.
                return JsonConvert.DeserializeObject<Rev>(serialized).dateTime;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Passes its arguments straight to DeployModParams; the mod query takes no package filter,
        /// unlike GetPackageListAsync.
        /// </summary>
        public async Task<List<Mod>> GetModListAsync(bool workState, DateTime onWork, DateTime onMalevolent)
        { try { return await DeployModParams(workState, onWork, onMalevolent); } catch (Exception e) { throw e; } }

        public async Task<List<Package>> GetPackageListAsync(string asPackaged, bool workState, DateTime onPack, DateTime onUnpack)
        { try { return await DeployPackageParams(asPackaged, workState, onPack, onUnpack); } catch (Exception e) { throw e; } }

        /// <summary>
        /// Like the other requests, this one creates the shared client when it does not exist yet.
        /// </summary>
        async Task<List<Mod>> DeployModParams(bool workState, DateTime onWork, DateTime onMalevolent)
        {
            try {
                // The invariant culture gives the date text, and the character being replaced, one
                // form on every machine.
                string bombToWork = onWork.ToString(CultureInfo.InvariantCulture).Replace(Strings.lineContribBombChar, Strings.lineContribBombCode);
                string bombToLose = null;
                string bombToDanger = null;
                string bombToBlock = null;

                // With workState set, three more bounds come from onMalevolent: that day itself,
                // one day later and thirty days later, so a value at day D yields D, D+1 and D+30,
                // with AddDays carrying across month ends.
                if (workState)
                {
                    bombToLose = onMalevolent.ToString(CultureInfo.InvariantCulture).Replace(Strings.lineContribBombChar, Strings.lineContribBombCode);
                    bombToDanger = onMalevolent.AddDays(1).ToString(CultureInfo.InvariantCulture).Replace(Strings.lineContribBombChar, Strings.lineContribBombCode);
                    bombToBlock = onMalevolent.AddDays(30).ToString(CultureInfo.InvariantCulture).Replace(Strings.lineContribBombChar, Strings.lineContribBombCode);

                    requestUrl = Config.varMods(workState.ToString(), bombToWork, bombToLose, bombToDanger, bombToBlock);
                }
                else
                {
                    // With workState false, the three later bounds stay null and onMalevolent is
                    // never read; only bombToWork carries a date.
                    requestUrl = Config.varMods(workState.ToString(), bombToWork, bombToLose, bombToDanger, bombToBlock);
                }

                if (ApiClient == null) InitializeApiClient();
                using HttpResponseMessage response = await ApiClient.GetAsync(requestUrl);
                if (response.IsSuccessStatusCode)
                {
                    string serialized = await response.Content.ReadAsStringAsync();
                    // The list is returned as deserialized, so an empty JSON array gives an empty
                    // list and a JSON null gives null.
                    List<Mod> modsListTemp = JsonConvert.DeserializeObject<List<Mod>>(serialized);

                    return modsListTemp;
                }
                else { throw new Exception(response.ReasonPhrase); }
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Dates are formatted and replaced the same way as for mods, and the shared client is
        /// created when needed.
        /// </summary>
        async Task<List<Package>> DeployPackageParams(string asPackaged, bool workState, DateTime onPack, DateTime onUnpack)
        {
            try {
                var bombToWork = onPack.ToString(CultureInfo.InvariantCulture).Replace(Strings.lineContribBombChar, Strings.lineContribBombCode);
                string bombToLose = null;
                string bombToDanger = null;
                string bombToBlock = null;

                if (workState)
                {
                    // Same D, D+1, D+30 pattern as for mods, here taken from onUnpack.
                    bombToLose = onUnpack.ToString(CultureInfo.InvariantCulture).Replace(Strings.lineContribBombChar, Strings.lineContribBombCode);
                    bombToDanger = onUnpack.AddDays(1).ToString(CultureInfo.InvariantCulture).Replace(Strings.lineContribBombChar, Strings.lineContribBombCode);
                    bombToBlock = onUnpack.AddDays(30).ToString(CultureInfo.InvariantCulture).Replace(Strings.lineContribBombChar, Strings.lineContribBombCode);

                    requestUrl = Config.varPackages(asPackaged, workState.ToString(), 
                        bombToWork, bombToLose, bombToDanger, bombToBlock);
                }
                else
                {
                    // Unlike the mod request, a false workState fills all four date slots with the
                    // onPack text rather than null, and onUnpack is ignored.
                    requestUrl = Config.varPackages(asPackaged, workState.ToString(), 
                        bombToWork, bombToWork, bombToWork, bombToWork);
                }

                if (ApiClient == null) InitializeApiClient();
                using HttpResponseMessage response = await ApiClient.GetAsync(requestUrl);

                if (response.IsSuccessStatusCode)
                {
                    string serialized = await response.Content.ReadAsStringAsync();
                    List<Package> packageListTemp = JsonConvert.DeserializeObject<List<Package>>(serialized);

                    return packageListTemp;
                }
                else { throw new Exception(response.ReasonPhrase); }
            }
            catch (Exception e) { throw e; }
        }

        #endregion
    }
}
