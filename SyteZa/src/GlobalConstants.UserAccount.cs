namespace SyteZa
{
    // Constants of the account dialog (frmUserAccount). Partial: frmVTLogMap's members live in another file.
    static partial class GlobalConstants
    {
        internal const string NotSetText = "-";

        internal const string DateDisplayFormat = "yyyy-MM-dd";

        internal const string PageLoadError = "Account window: ";

        /// <summary>Address of the donation page.</summary>
        internal static string SponsorshipLink => Properties.Settings.Default.WebServicesUrl + Properties.Settings.Default.SponsorshipLink;

        /// <summary>Address of the VTLog account page.</summary>
        internal static string VTLogLink => Properties.Settings.Default.WebServicesUrl + Properties.Settings.Default.VTLogLink;
    }
}
