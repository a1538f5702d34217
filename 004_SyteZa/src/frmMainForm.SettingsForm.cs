namespace SyteZa
{
    public partial class frmMainForm
    {
        /// <summary>
        /// The main window's user data, as the settings dialog names it
        /// (<c>frmMainForm.instance.UserConfiguration</c>).
        /// </summary>
        internal static UserConfigurationData instance => of;
    }
}
