/*
 * Fetches Steam player, profile and group-member data over HTTP and deserializes the JSON replies
 * with Newtonsoft.Json; it also reads a group member table straight from an HTML page. Each HTTP
 * method creates the shared ApiSession.ApiClient on demand before its request. The group-member
 * methods also put a default token into ApiSession.Token when none is set and rebuild the client,
 * so this session state is shared by every class here. Request URLs are built by joining strings
 * from aj with the caller's id. A non-success status becomes null, an empty response or an
 * exception, depending on the method.
 */
using Models.Steam;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using a;
namespace ContentSync
{
    public class PlayerLookup
    {
        /// <summary>
        /// Read once when the type initializes, then placed inside every player request URL.
        /// </summary>
        private static readonly string ApiKey = aj.abr();

        public static async Task<SteamPlayer> FindPlayerAsync(string steamID)
        {
            try
            {
                // The URL is a prefix, the key, a second fragment and the id, joined in that order
                // with no separators added.
                string requestUri = $"{aj.aea()}{ApiKey}{aj.aeb()}{steamID}";
                // Without this, GetAsync on a null client would throw NullReferenceException on
                // the first call.
                if (ApiSession.ApiClient == null) ApiSession.InitializeApiClient();
                using HttpResponseMessage httpResponse = await ApiSession.ApiClient.GetAsync(requestUri);
                if (httpResponse.IsSuccessStatusCode)
                {
                    string json = await httpResponse.Content.ReadAsStringAsync();
                    PlayerListResponse response = JsonConvert.DeserializeObject<PlayerListResponse>(json);
                    // Keeps only the player whose Steamid matches exactly (ordinal,
                    // case-sensitive); with no match the result is null, the same as for a failed
                    // status.
                    return response.Response.Players.FirstOrDefault(x => x.Steamid.Equals(steamID));
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    public partial class ProfileService
    {
        /// <summary>
        /// The id is appended directly to this prefix in DownloadProfileAsync.
        /// </summary>
        private string baseUrl = aj.acd();
        private string requestUrl = string.Empty;

        /// <summary>
        /// Adds nothing to DownloadProfileAsync beyond rethrowing its exceptions.
        /// </summary>
        public async Task<ProfileResponse> FetchProfileAsync(string steamId)
        {
            try
            {
                ProfileResponse result = await DownloadProfileAsync(steamId);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ProfileInfo LookupProfile(string steamId)
        {
            try
            {
                return iq(steamId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool CheckProfile(string url, string val1, string val2)
        {
            try
            {
                return io(url, val1, val2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A failed status yields an empty ProfileResponse rather than null, so callers must
        /// inspect its contents instead of null-checking.
        /// </summary>
        private async Task<ProfileResponse> DownloadProfileAsync(string steamId)
        {
            ProfileResponse result;
            try
            {
                if (ApiSession.ApiClient == null) ApiSession.InitializeApiClient();
                using HttpResponseMessage response = await ApiSession.ApiClient.GetAsync(baseUrl + steamId);
                if (response.IsSuccessStatusCode)
                {
                    string json = await response.Content.ReadAsStringAsync();
                    result = JsonConvert.DeserializeObject<ProfileResponse>(json);
                    return result;
                }
                else
                {
                    return new ProfileResponse();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    public class GroupMemberScraper
    {
        private static string baseUrl = aj.acm();
        /// <summary>
        /// Used both in the API URL in FetchMembersAsync and in the page URL in ScrapeMembers.
        /// </summary>
        private static short groupId = 5719;
        /// <summary>
        /// Fallback token stored in ApiSession when it has none.
        /// </summary>
        private static string defaultToken = aj.acn();
        public static async Task<GroupMember> FetchMemberAsync(string steamId)
        {
            try
            {
                string requestUrl = $"{baseUrl}{aj.aeg()}{steamId}";
                if (ApiSession.ApiClient == null) ApiSession.InitializeApiClient();
                // The client is rebuilt after the token is set so that the new token is used. On a
                // first call the client may therefore be initialized twice.
                if (string.IsNullOrEmpty(ApiSession.Token))
                {
                    ApiSession.Token = defaultToken;
                    ApiSession.InitializeApiClient();
                }
                using HttpResponseMessage response = await ApiSession.ApiClient.GetAsync(requestUrl);
                if (response.IsSuccessStatusCode)
                {
                    string json = await response.Content.ReadAsStringAsync();
                    GroupMember result = JsonConvert.DeserializeObject<GroupMember>(json);
                    return result;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike FetchMemberAsync, a non-success status throws with the response's ReasonPhrase
        /// instead of returning null.
        /// </summary>
        public static async Task<List<GroupMember>> FetchMembersAsync()
        {
            List<GroupMember> result;
            try
            {
                // baseUrl and groupId are the two arguments to the format string.
                string requestUrl = string.Format(aj.aef(), baseUrl, groupId);
                if (ApiSession.ApiClient == null) ApiSession.InitializeApiClient();
                if (string.IsNullOrEmpty(ApiSession.Token))
                {
                    ApiSession.Token = defaultToken;
                    ApiSession.InitializeApiClient();
                }
                using HttpResponseMessage response = await ApiSession.ApiClient.GetAsync(requestUrl);
                if (response.IsSuccessStatusCode)
                {
                    string json = await response.Content.ReadAsStringAsync();
                    result = JsonConvert.DeserializeObject<List<GroupMember>>(json);
                    return result;
                }
                else
                {
                    throw new Exception(response.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs synchronously and downloads through its own WebClient, so ApiSession and its token
        /// play no part. A table counts only if its markup contains a marker and it has more than
        /// one row. Each row becomes one delimited string.
        /// </summary>
        public static List<GroupMember> ScrapeMembers()
        {
            List<GroupMember> list = new();
            using System.Net.WebClient webClient = new System.Net.WebClient();
            string html = webClient.DownloadString(string.Format(aj.ace(), groupId));
            HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
            htmlDocument.LoadHtml(html);
            foreach (var node in htmlDocument.DocumentNode.SelectNodes(aj.acf()))
            {
                if (node.OuterHtml.Contains(aj.acg()))
                {
                    if (node.SelectNodes(aj.ach()).Count > 1)
                    {
                        int cont = 0;
                        string cadena = string.Empty;
                        string[] cadenas;
                        bool flag = false;
                        foreach (var nodeTr in node.SelectNodes(aj.ach()))
                        {
                            // cadena starts with the row number, which becomes field 0 after the
                            // split.
                            cont++;
                            cadena = cont.ToString();
                            foreach (var nodeTd in nodeTr.SelectNodes(aj.aci()))
                            {
                                // On the first header cell, the count and buffer are reset and the
                                // row's remaining cells are skipped. The empty buffer then skips
                                // the row, and the next data row is numbered 1. flag limits this
                                // to one reset.
                                if (!flag && nodeTd.InnerText.Contains(aj.acj())) //Valida que los encabezados no efecte los calculos
                                {
                                    cont = 0;
                                    cadena = string.Empty;
                                    flag = true;
                                    break;
                                }
                                if (nodeTd.InnerHtml.Contains(aj.ack()))
                                {
                                    // Adds the third non-empty piece after splitting on the
                                    // marker, cut at the first single quote, ahead of the cell's
                                    // own text.
                                    cadena += nodeTd.InnerHtml.Split(new string[] { aj.ack() }, StringSplitOptions.RemoveEmptyEntries)[2].Split('\'')[0];
                                }
                                cadena += aj.acl() + System.Net.WebUtility.HtmlDecode(nodeTd.InnerText).Trim();
                            }
                            if (!string.IsNullOrEmpty(cadena))
                            {
                                // Field 0 is the row number, so indexes 1, 2 and 4 map to id, name
                                // and join time. For "3;A;B;C;D", Steam_id is "A", Username is "B"
                                // and Member_since is parsed from "D" with the current culture.
                                // Fewer than five fields throws IndexOutOfRangeException, and
                                // unparseable text throws FormatException.
                                cadenas = cadena.Split(';');
                                GroupMember usuario = new()
                                {
                                    Steam_id = cadenas[1],
                                    Username = cadenas[2],
                                    Member_since = Convert.ToDateTime(cadenas[4])
                                };
                                list.Add(usuario);
                            }
                        }
                    }
                }
            }
            return list;
        }
    }
}
