using System;
using System.Windows.Forms;

namespace SyteZa
{
    /// <summary>
    /// A toggle button: each click flips <see cref="Checked"/>, and the button shows as pressed while checked.
    /// </summary>
    public class CustomButton : Button
    {
        private bool isChecked;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                {
                    return;
                }

                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }
    }
}
