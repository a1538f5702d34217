using SyteZa.Properties;

namespace a
{
    /// <summary>
    /// Values of the Steam, profile and member web clients (SteamAPIRequest.cs). Each returns the setting
    /// named like it; web addresses start with WebServicesUrl.
    /// </summary>
    public static partial class aj
    {
        /// <summary>
        /// Each value is read from Settings.Default at call time, so a setting changed while
        /// running is used on the next call.
        /// </summary>
        public static string abr() => Settings.Default.abr;

        /// <summary>
        /// Nothing is inserted between WebServicesUrl and the stored part, so one of the two must
        /// carry the path separator.
        /// </summary>
        public static string aea() => Settings.Default.WebServicesUrl + Settings.Default.aea;

        public static string aeb() => Settings.Default.aeb;

        public static string acd() => Settings.Default.WebServicesUrl + Settings.Default.acd;

        public static string acm() => Settings.Default.WebServicesUrl + Settings.Default.acm;

        public static string acn() => Settings.Default.acn;

        public static string aeg() => Settings.Default.aeg;

        public static string aef() => Settings.Default.aef;

        public static string ace() => Settings.Default.WebServicesUrl + Settings.Default.ace;

        public static string acf() => Settings.Default.acf;

        public static string acg() => Settings.Default.acg;

        public static string ach() => Settings.Default.ach;

        public static string aci() => Settings.Default.aci;

        public static string acj() => Settings.Default.acj;

        public static string ack() => Settings.Default.ack;

        public static string acl() => Settings.Default.acl;
    }
}
