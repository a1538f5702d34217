using System.Windows.Forms;

namespace SyteZa
{
    /// <summary>
    /// On/off switch of the developer tools.
    /// </summary>
    public class ToggleSwitch : CheckBox
    {
    }
}
