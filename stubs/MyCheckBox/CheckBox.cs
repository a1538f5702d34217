// Replaces the MyCheckBox control library (a styled check box used by frmVTLogMap), which is not
// served: a plain Windows Forms CheckBox under the same name.
namespace MyCheckBox
{
    public class CheckBox : System.Windows.Forms.CheckBox
    {
    }
}
