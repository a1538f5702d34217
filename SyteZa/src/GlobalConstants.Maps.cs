namespace SyteZa
{
    // Constants of the VTLog map page (frmVTLogMap). Partial: frmUserAccount's members live in another file.
    static partial class GlobalConstants
    {
        /// <summary>Address of the map page; the country and the city follow it.</summary>
        internal static string VTLogMapBaseLink => Properties.Settings.Default.WebServicesUrl + Properties.Settings.Default.VTLogMapBaseLink;

        internal const string SlashLabel = "/";

        /// <summary>Query that names the start city of a route.</summary>
        internal const string Q_Param_Label = "?from=";
    }
}
