// Replaces the AutoClosingMessageBox package, which is not served here: a message box, shown by
// the caller's own function, that closes itself when its time is up. Only the members called.
using System;
using System.Linq;
using System.Windows.Forms;

namespace SyteZa
{
    /// <summary>
    /// Shows a message box through the given function and closes it after a timeout.
    /// </summary>
    public class AutoClosingMessageBox : AutoClosingMessageBox.IAutoClosingMessageBox
    {
        public interface IAutoClosingMessageBox
        {
            DialogResult Show(int timeout, MessageBoxButtons buttons = MessageBoxButtons.OK, DialogResult timeoutResult = DialogResult.None);
        }

        private readonly Func<string, MessageBoxButtons, DialogResult> _showMethod;
        private readonly string _caption;

        private AutoClosingMessageBox(Func<string, MessageBoxButtons, DialogResult> showMethod, string caption)
        {
            _showMethod = showMethod;
            _caption = caption;
        }

        public static AutoClosingMessageBox Factory(Func<string, MessageBoxButtons, DialogResult> showMethod, string caption)
        {
            return new AutoClosingMessageBox(showMethod, caption);
        }

        /// <summary>
        /// Shows the box; when <paramref name="timeout"/> ms pass first, closes it and returns
        /// <paramref name="timeoutResult"/>.
        /// </summary>
        public DialogResult Show(int timeout, MessageBoxButtons buttons = MessageBoxButtons.OK, DialogResult timeoutResult = DialogResult.None)
        {
            bool timedOut = false;
            using (Timer timer = new Timer { Interval = timeout })
            {
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    timedOut = true;
                    CloseBox();
                };
                timer.Start();
                DialogResult result = _showMethod(_caption, buttons);
                timer.Stop();
                return timedOut ? timeoutResult : result;
            }
        }

        private void CloseBox()
        {
            // Mono draws the message box as a form, found by its title.
            Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == _caption && f.Modal)?.Close();
        }
    }
}
