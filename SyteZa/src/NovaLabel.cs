using System.Windows.Forms;

namespace SyteZa
{
    /// <summary>
    /// A label that takes the designer's button-style property; it only shows text.
    /// </summary>
    public class NovaLabel : Label
    {
        public bool UseVisualStyleBackColor { get; set; }
    }
}
