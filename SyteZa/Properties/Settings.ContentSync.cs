using System.Configuration;

namespace SyteZa.Properties
{
    // Settings read by ContentSync (Utils.Strings, Utils.Config, a.aj). Web paths are relative to WebServicesUrl.
    internal sealed partial class Settings
    {
        /// <summary>Password of the local database.</summary>
        [UserScopedSetting, DefaultSettingValue("SyteZa-local-db")]
        public string line2
        {
            get => (string)this[nameof(line2)];
            set => this[nameof(line2)] = value;
        }

        /// <summary>Path of the mod server's time.</summary>
        [UserScopedSetting, DefaultSettingValue("api/time")]
        public string varLastChangePacked
        {
            get => (string)this[nameof(varLastChangePacked)];
            set => this[nameof(varLastChangePacked)] = value;
        }

        /// <summary>Path format of the mod list.</summary>
        [UserScopedSetting, DefaultSettingValue("api/mods?workState={0}&work={1}&lose={2}&danger={3}&block={4}")]
        public string varMods
        {
            get => (string)this[nameof(varMods)];
            set => this[nameof(varMods)] = value;
        }

        /// <summary>Path format of the package list.</summary>
        [UserScopedSetting, DefaultSettingValue("api/packages?game={0}&workState={1}&work={2}&lose={3}&danger={4}&block={5}")]
        public string varPackages
        {
            get => (string)this[nameof(varPackages)];
            set => this[nameof(varPackages)] = value;
        }

        /// <summary>Path format of the donation lookup by Steam id.</summary>
        [UserScopedSetting, DefaultSettingValue("api/steam/byid/{0}")]
        public string varSteamByID
        {
            get => (string)this[nameof(varSteamByID)];
            set => this[nameof(varSteamByID)] = value;
        }

        /// <summary>Path format of the donor user lookup.</summary>
        [UserScopedSetting, DefaultSettingValue("api/steam/byuname/{0}")]
        public string varSteamByUname
        {
            get => (string)this[nameof(varSteamByUname)];
            set => this[nameof(varSteamByUname)] = value;
        }

        /// <summary>Steam Web API key.</summary>
        [UserScopedSetting, DefaultSettingValue("stand-in-steam-key")]
        public string abr
        {
            get => (string)this[nameof(abr)];
            set => this[nameof(abr)] = value;
        }

        /// <summary>Path of the Steam player summaries, before the key.</summary>
        [UserScopedSetting, DefaultSettingValue("steam/ISteamUser/GetPlayerSummaries/v0002/?key=")]
        public string aea
        {
            get => (string)this[nameof(aea)];
            set => this[nameof(aea)] = value;
        }

        /// <summary>Query piece between the key and the Steam id.</summary>
        [UserScopedSetting, DefaultSettingValue("&steamids=")]
        public string aeb
        {
            get => (string)this[nameof(aeb)];
            set => this[nameof(aeb)] = value;
        }

        /// <summary>Path of the player profile lookup.</summary>
        [UserScopedSetting, DefaultSettingValue("api/player/")]
        public string acd
        {
            get => (string)this[nameof(acd)];
            set => this[nameof(acd)] = value;
        }

        /// <summary>Path of the member API.</summary>
        [UserScopedSetting, DefaultSettingValue("vtlog/api/")]
        public string acm
        {
            get => (string)this[nameof(acm)];
            set => this[nameof(acm)] = value;
        }

        /// <summary>Bearer token of the member API.</summary>
        [UserScopedSetting, DefaultSettingValue("stand-in-token")]
        public string acn
        {
            get => (string)this[nameof(acn)];
            set => this[nameof(acn)] = value;
        }

        /// <summary>Path piece between the member API and a Steam id.</summary>
        [UserScopedSetting, DefaultSettingValue("user/")]
        public string aeg
        {
            get => (string)this[nameof(aeg)];
            set => this[nameof(aeg)] = value;
        }

        /// <summary>Format of the members list address: {0} member API, {1} group id.</summary>
        [UserScopedSetting, DefaultSettingValue("{0}vtc/{1}/members")]
        public string aef
        {
            get => (string)this[nameof(aef)];
            set => this[nameof(aef)] = value;
        }

        /// <summary>Path format of the members page: {0} group id.</summary>
        [UserScopedSetting, DefaultSettingValue("vtlog/vtc/{0}/members.html")]
        public string ace
        {
            get => (string)this[nameof(ace)];
            set => this[nameof(ace)] = value;
        }

        /// <summary>XPath of the candidate tables of the members page.</summary>
        [UserScopedSetting, DefaultSettingValue("//table")]
        public string acf
        {
            get => (string)this[nameof(acf)];
            set => this[nameof(acf)] = value;
        }

        /// <summary>Text marking the members table.</summary>
        [UserScopedSetting, DefaultSettingValue("members")]
        public string acg
        {
            get => (string)this[nameof(acg)];
            set => this[nameof(acg)] = value;
        }

        /// <summary>XPath of the rows.</summary>
        [UserScopedSetting, DefaultSettingValue(".//tr")]
        public string ach
        {
            get => (string)this[nameof(ach)];
            set => this[nameof(ach)] = value;
        }

        /// <summary>XPath of the cells.</summary>
        [UserScopedSetting, DefaultSettingValue("td")]
        public string aci
        {
            get => (string)this[nameof(aci)];
            set => this[nameof(aci)] = value;
        }

        /// <summary>Text of the header cell.</summary>
        [UserScopedSetting, DefaultSettingValue("Steam ID")]
        public string acj
        {
            get => (string)this[nameof(acj)];
            set => this[nameof(acj)] = value;
        }

        /// <summary>Marker before the Steam id in a cell.</summary>
        [UserScopedSetting, DefaultSettingValue("/profiles/")]
        public string ack
        {
            get => (string)this[nameof(ack)];
            set => this[nameof(ack)] = value;
        }

        /// <summary>Separator of the scraped fields.</summary>
        [UserScopedSetting, DefaultSettingValue(";")]
        public string acl
        {
            get => (string)this[nameof(acl)];
            set => this[nameof(acl)] = value;
        }
    }
}
