using System;
using System.Linq;
using SyteZa.Properties;

namespace Utils
{
    /// <summary>
    /// Addresses of the mod server: WebServicesUrl followed by the path setting named like each member,
    /// with the arguments escaped into its placeholders.
    /// </summary>
    public static partial class Config
    {
        public static string varLastChangePacked => Settings.Default.WebServicesUrl + Settings.Default.varLastChangePacked;

        public static string varMods(string workState, string work, string lose, string danger, string block)
            => Address(Settings.Default.varMods, workState, work, lose, danger, block);

        public static string varPackages(string asPackaged, string workState, string work, string lose, string danger, string block)
            => Address(Settings.Default.varPackages, asPackaged, workState, work, lose, danger, block);

        public static string varSteamByID(string steamId) => Address(Settings.Default.varSteamByID, steamId);

        public static string varSteamByUname(string uid) => Address(Settings.Default.varSteamByUname, uid);

        static string Address(string pathFormat, params string[] values)
            => Settings.Default.WebServicesUrl + string.Format(pathFormat, values.Select(v => (object)Uri.EscapeDataString(v ?? string.Empty)).ToArray());
    }
}
