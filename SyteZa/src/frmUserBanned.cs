using System.Drawing;
using System.Windows.Forms;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>Tells the user that the TruckersMP account is banned.</summary>
    public class frmUserBanned : Form
    {
        private Label lblBanned;
        private Button btnOk;

        public frmUserBanned()
        {
            this.lblBanned = new Label { Name = nameof(this.lblBanned), Text = frmUserAccountInfoMessages.BannedText, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            this.btnOk = new Button { Name = nameof(this.btnOk), Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            this.Controls.Add(this.lblBanned);
            this.Controls.Add(this.btnOk);
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(360, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(frmUserBanned);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = frmUserAccountInfoMessages.BannedTitle;
        }
    }
}
