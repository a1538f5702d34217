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
        String directoryPath = ConstantValues.LogFileExceptionPath;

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
            // directoryPath is used as a file path. When the file is missing, the box keeps its
            // empty designer state.
            if (System.IO.File.Exists(directoryPath))
            {
                String readErrorLogFile = System.IO.File.ReadAllText(directoryPath);
                txtErrorLogFileBox.Text = readErrorLogFile;
            }
        }
        private void ClearErrorLogFile()
        {
            if (System.IO.File.Exists(directoryPath))
            {
                // The file is deleted rather than truncated. If the file is absent, the text box
                // is left unchanged.
                System.IO.File.Delete(directoryPath);
                txtErrorLogFileBox.Text = String.Empty;
            }
        }

        private void SaveErrorLogFile()
        {
            string desktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            // The name is built from the current time with the date format, so a second save that
            // produces the same name replaces the earlier file.
            string selectedPath = ConstantValues.LogFileExceptionFormatStart + DateTime.Now.ToString(ConstantBehavior.DateFileFormat) + ConstantValues.LogFileExceptionExtension;
            using (StreamWriter writer = System.IO.File.CreateText(System.IO.Path.Combine(desktop, selectedPath)))
            {
                // Leading and trailing whitespace is dropped. An empty log still produces a file
                // holding a single line break.
                writer.WriteLine(txtErrorLogFileBox.Text.Trim());
            }
        }

        #endregion
    }
}
