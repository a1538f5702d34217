using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>The window shown while the main window starts: the borderless loading window.</summary>
    public class frmSplashScreen : frmLoadingForm
    {
        public frmSplashScreen() : base(StartupTexts.Loading)
        {
        }
    }
}
