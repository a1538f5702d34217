using System.Drawing;
using System.Windows.Forms;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>Borderless window shown while the main window starts.</summary>
    public class frmSplashScreen : Form
    {
        private Label lblTitle;
        private Label lblLoading;

        public frmSplashScreen()
        {
            this.lblTitle = new Label { Name = nameof(this.lblTitle), Text = Application.ProductName + " " + Application.ProductVersion, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 16F, FontStyle.Bold) };
            this.lblLoading = new Label { Name = nameof(this.lblLoading), Text = StartupTexts.Loading, Dock = DockStyle.Bottom, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblLoading);
            this.ClientSize = new Size(360, 160);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = nameof(frmSplashScreen);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName;
            this.TopMost = true;
        }
    }
}
