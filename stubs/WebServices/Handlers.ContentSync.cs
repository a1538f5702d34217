// Endpoints called by ContentSync: mod server (time, mods, packages, donations and donor users by
// Steam id), Steam player summaries, player profiles, and the member API and page of a group.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    static partial class Program
    {
        [Route("GET", "^api/time$")]
        static Reply ServerTime(Call call) => Json(new { dateTime = DateTime.Now.ToString("s") });

        /// <summary>Dates come as DateTime.ToString() of the invariant culture with '/' sent as '-'.</summary>
        static DateTime QueryDate(Call call, string key) => DateTime.Parse(call.Query[key].Replace('-', '/'), CultureInfo.InvariantCulture);

        /// <summary>Mods changed on or before `work`; private ones only when workState is True; download
        /// fields completed from the files served (CompleteDownloads).</summary>
        [Route("GET", "^api/mods$")]
        static Reply Mods(Call call)
        {
            DateTime work = QueryDate(call, "work");
            bool all = call.Query["workState"] == bool.TrueString;
            return Json(Rows("mods").Where(m => (DateTime)m["ModLastModified"] <= work && (all || !(bool)m["PrivateMod"])).Select(m => Completed(m, call)));
        }

        static JObject Completed(JObject row, Call call)
        {
            row = (JObject)row.DeepClone();
            CompleteDownloads(row, call);
            return row;
        }

        /// <summary>Packages of the asked game (all games when empty); private ones only when workState is
        /// True. Each listed ModCode is replaced by that mod's row.</summary>
        [Route("GET", "^api/packages$")]
        static Reply Packages(Call call)
        {
            bool all = call.Query["workState"] == bool.TrueString;
            string game = call.Query["game"];
            var mods = Rows("mods");
            var packages = Rows("packages").Where(p => (game == "" || (string)p["Game"] == game) && (all || !(bool)p["PrivatePackage"])).Select(p => Completed(p, call)).ToList();
            foreach (JObject package in packages)
                package["Mods"] = new JArray(package["Mods"].Select(m => mods.FirstOrDefault(r => (string)r["ModCode"] == (string)m["ModCode"]) is JObject row ? Completed(row, call) : m));
            return Json(packages);
        }

        /// <summary>Donations recorded for a Steam id (none unless a test adds one to `donations`).</summary>
        [Route("GET", "^api/steam/byid/(?<id>[^/]+)$")]
        static Reply DonationsById(Call call) => Json(Rows("donations").Where(d => (string)d["SteamId"] == call.Match.Groups["id"].Value));

        /// <summary>Donor users whose Steam id or user name is the asked one (none unless a test adds one to `donor_users`).</summary>
        [Route("GET", "^api/steam/byuname/(?<uid>[^/]+)$")]
        static Reply DonorUsers(Call call)
        {
            string uid = Uri.UnescapeDataString(call.Match.Groups["uid"].Value);
            return Json(Rows("donor_users").Where(u => (string)u["Steam_id"] == uid || (string)u["Username"] == uid));
        }

        /// <summary>Steam Web API player summaries: the players of data/steam_players.json listed in steamids.</summary>
        [Route("GET", "^steam/ISteamUser/GetPlayerSummaries/v0002/?$")]
        static Reply PlayerSummaries(Call call)
        {
            if (string.IsNullOrEmpty(call.Query["key"])) return Status(403);
            string[] ids = (call.Query["steamids"] ?? "").Split(',');
            return Json(new { response = new { players = Rows("steam_players").Where(p => ids.Contains((string)p["steamid"])).Select(p => Served(p, call, "profileurl", "avatarfull")) } });
        }

        /// <summary>TruckersMP-style player profile found by Steam id in `players`; 404 with error=true otherwise.</summary>
        [Route("GET", "^api/player/(?<id>[^/]+)$")]
        static Reply Player(Call call)
        {
            JObject player = Rows("players").Where(p => (string)p["steamID"] == call.Match.Groups["id"].Value).Select(p => Served(p, call, "avatar")).FirstOrDefault();
            return Json(new { error = player == null, response = player }, player == null ? 404 : 200);
        }

        /// <summary>A copy of the row whose named fields, paths in the data files, are addresses on this stand-in.</summary>
        static JObject Served(JObject row, Call call, params string[] fields)
        {
            row = (JObject)row.DeepClone();
            foreach (string field in fields.Where(f => row[f] != null && !((string)row[f]).StartsWith("http"))) row[field] = call.BaseUrl + (string)row[field];
            return row;
        }

        static bool Authorized(Call call) => (call.Headers["Authorization"] ?? "").StartsWith("Bearer ") && call.Headers["Authorization"].Length > 7;

        /// <summary>Member API, one member by Steam id: 404 (not a member) unless a test adds the member to `members`.</summary>
        [Route("GET", "^vtlog/api/user/(?<id>[^/]+)$")]
        static Reply Member(Call call)
        {
            if (!Authorized(call)) return Status(401);
            JObject member = Rows("members").FirstOrDefault(m => (string)m["steam_id"] == call.Match.Groups["id"].Value);
            return member == null ? Status(404) : Json(member);
        }

        [Route("GET", "^vtlog/api/vtc/(?<vtc>\\d+)/members$")]
        static Reply Members(Call call)
        {
            if (!Authorized(call)) return Status(401);
            return Json(Rows("members").Where(m => (string)m["vtc_id"] == call.Match.Groups["vtc"].Value));
        }

        /// <summary>Members page of a group: a table whose first row is the header, one row per member.</summary>
        [Route("GET", "^vtlog/vtc/(?<vtc>\\d+)/members.html$")]
        static Reply MembersPage(Call call)
        {
            StringBuilder html = new StringBuilder("<html><body><table class='menu'><tr><td>Home</td></tr></table>");
            html.Append("<table class='members'><tr><td>Steam ID</td><td>Username</td><td>Role</td><td>Member since</td></tr>");
            foreach (JObject m in Rows("members").Where(m => (string)m["vtc_id"] == call.Match.Groups["vtc"].Value))
            {
                string id = WebUtility.HtmlEncode((string)m["steam_id"]);
                html.Append($"<tr><td><a href='https://steamcommunity.com/profiles/{id}'><img src='/profiles/{id}'/>{id}</a></td>")
                    .Append($"<td>{WebUtility.HtmlEncode((string)m["username"])}</td><td>{WebUtility.HtmlEncode((string)m["role"])}</td>")
                    .Append($"<td>{((DateTime)m["member_since"]).ToString("yyyy-MM-dd")}</td></tr>");
            }
            return Text(html.Append("</table></body></html>").ToString(), "text/html");
        }
    }
}
