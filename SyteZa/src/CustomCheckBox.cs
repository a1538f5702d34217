using System.Windows.Forms;

namespace SyteZa
{
    /// <summary>
    /// Check box of the settings dialog.
    /// </summary>
    public class CustomCheckBox : CheckBox
    {
    }
}
