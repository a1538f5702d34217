/*
 * Shows the exception log file read-only in a text box, and lets the user delete it or copy its
 * text to a timestamped file on the desktop. The path is read once from
 * ConstantValues.LogFileExceptionPath into logFilePath, and reading, clearing and saving all work
 * on that one path or on the box's text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>
    /// Window that lets a user review and manage the error log file.
    /// </summary>
    public partial class frmErrorLogFile : Form
    {
        // Private Variables
        String logFilePath = ConstantValues.LogFileExceptionPath;

        #region Functions
        public frmErrorLogFile()
        {
            InitializeComponent();
        }

        private void frmErrorLogFile_Load(object sender, EventArgs e)
        {
            ReadErrorLogFile();
        }

        private void btnClearErrorLogFile_Click(object sender, EventArgs e)
        {
            ClearErrorLogFile();
        }

        private void btnSaveErrorLogFile_Click(object sender, EventArgs e)
        {
            SaveErrorLogFile();
        }

        private void ReadErrorLogFile()
        {
            // When the file is missing, the box keeps its empty designer state.
            if (System.IO.File.Exists(logFilePath))
            {
                // The whole file is read once on load, so later writes to it don't show until the
                // form is opened again.
                txtErrorLogFileBox.Text = System.IO.File.ReadAllText(logFilePath);
            }
        }
        private void ClearErrorLogFile()
        {
            if (System.IO.File.Exists(logFilePath))
            {
                System.IO.File.Delete(logFilePath);
                // The box is emptied only when a file was deleted; with no file, the text is left
                // as it was.
                txtErrorLogFileBox.Text = String.Empty;
            }
        }

        private void SaveErrorLogFile()
        {
            string desktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            // The name is the prefix, then the current time in ConstantBehavior.DateFileFormat,
            // then the extension; File.CreateText overwrites any desktop file with the same name.
            string fileName = ConstantValues.LogFileExceptionFormatStart + DateTime.Now.ToString(ConstantBehavior.DateFileFormat) + ConstantValues.LogFileExceptionExtension;
            using (StreamWriter writer = System.IO.File.CreateText(System.IO.Path.Combine(desktop, fileName)))
            {
                writer.WriteLine(txtErrorLogFileBox.Text.Trim());
            }
        }

        #endregion
    }
}
