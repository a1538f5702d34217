using SyteZa.Properties;

namespace Models
{
    /// <summary>Web addresses the forms open (the stand-in's address plus a path setting).</summary>
    internal static partial class ApplicationStrings
    {
        public static string NexusModsGlobalLinkConvoys => Settings.Default.WebServicesUrl + Settings.Default.NexusModsGlobalLinkConvoys;
    }
}
