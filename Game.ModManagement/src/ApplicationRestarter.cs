using System;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App.Resources;

namespace Game.ModManagement
{
    public partial class ApplicationRestarter
    {
        public ApplicationRestarter()
        {
        }

        public void RestartElevated()
        {
            // The relaunch happens only when the single-instance check returns false.
            if (!this.HasOnlyOneInstanceOpenedWithoutProcessCheck())
            {
                // Shell execution is required for the verb to take effect. The entry assembly's
                // CodeBase is a file URI that the shell accepts.
                ProcessStartInfo elevatedProcessInfo = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    WorkingDirectory = Environment.CurrentDirectory,
                    FileName = Assembly.GetEntryAssembly().CodeBase,
                    Verb = StringTable.LoadString41()
                };

                try
                {
                    Process.Start(elevatedProcessInfo);
                    // The current instance exits only after the new process has started. If the
                    // start fails, the exception propagates and this instance keeps running.
                    Application.Exit();
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// True when the name matches the pattern anywhere in the string. A null name throws.
        /// </summary>
        public bool MatchesPattern(String applicationName)
        {
            if (new Regex(StringTable.LoadString42()).IsMatch(applicationName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Searches depth-first and returns the first match, or null when none is found.
        /// </summary>
        public Control FindControlByName(Control rootControl, string controlToSearchName)
        {
            Control controlFound = null;

            // The root itself is the first control of the depth-first order.
            if (rootControl.Name.Equals(controlToSearchName))
            {
                return rootControl;
            }

            foreach (Control control in rootControl.Controls)
            {
                controlFound = FindControlByName(control, controlToSearchName);
                if (controlFound != null)
                {
                    return controlFound;
                }
            }

            return null;
        }
    }
}
